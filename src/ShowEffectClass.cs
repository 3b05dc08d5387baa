/*
 * Plain data holder for one reward to display. It has either currency amounts and a card ID, or
 * the five shard counts, depending on which constructor fills it.
 */
using UnityEngine;

public class ShowEffectClass : MonoBehaviour
{

    public int BuddyCoins;
    public int Gold;
    public int Exp;
    public int Dust;
    public int Ticket;
    public int Meat;
    public int Gems;
    public int Valor;
    /// <summary>
    /// Stays -1 when the shard constructor is used. The currency fields then stay 0, and the shard
    /// fields stay 0 under the other constructor.
    /// </summary>
    public int Card_ID = -1;

    //Shard variables
    public int Shard_Rare;
    public int Shard_Epic;
    public int Shard_Legendary;
    public int Shard_Mythical;
    public int Shard_Primal;

    /// <summary>
    /// Parameter order differs from field order, with gold first and buddyCoins second to last, so
    /// callers must match this signature and not the field list.
    /// </summary>
    public ShowEffectClass(int gold, int exp, int dust, int ticket, int meat, int gems, int valor, int buddyCoins, int card_ID)
    {
        BuddyCoins = buddyCoins;
        Gold = gold;
        Exp = exp;
        Dust = dust;
        Ticket = ticket;
        Meat = meat;
        Gems = gems;
        Valor = valor;
        Card_ID = card_ID;
    }

    public ShowEffectClass(int shard_Rare, int shard_Epic, int shard_Legendary, int shard_Mythical, int shard_Primal)
    {
        Shard_Rare = shard_Rare;
        Shard_Epic = shard_Epic;
        Shard_Legendary = shard_Legendary;
        Shard_Mythical = shard_Mythical;
        Shard_Primal = shard_Primal;
    }
    // Use this for initialization
    void Start()
    {

    }

  
}
