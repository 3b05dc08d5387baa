/*
 * Represents one prize slot on a spin wheel. Start shows the slot's card on a placeholder when it
 * has one. GiveReward credits the configured prize to PlayerManager or CardManager, queues a
 * matching popup effect and opens the rewards window.
 */
using UnityEngine;

public class SpinAward : MonoBehaviour
{
    public enum PRIZE_REWARD { GOLD, CARD, DUST, GEMS, SHARD_RARE, SHARD_EPIC, SHARD_LEGENDARY, SHARD_MYTHICAL }

    public PRIZE_REWARD Reward;

    public Card CardPlaceholder;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Reward_Amount;
    /// <summary>
    /// Used both to show the card in Start and to award it in the CARD case. NONE means no card is
    /// shown.
    /// </summary>
    public CardManager.ALL_CARDS Reward_CardID;

    /// <summary>
    /// Not read within this class.
    /// </summary>
    public int Reward_ID;

   
 

    // Use this for initialization
    void Start()
    {
        // Non-card prizes normally keep NONE, so their placeholder is left as it is.
        if (Reward_CardID != CardManager.ALL_CARDS.NONE)
        {
            CardPlaceholder.Card_ID = Reward_CardID;
            CardPlaceholder.SetupCard();
        }

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// CARD ignores Reward_Amount and awards one copy, while every other prize ignores
    /// Reward_CardID. ShowRewards runs even when no case matched.
    /// </summary>
    public void GiveReward()
    {
        switch (Reward)
        {
            case PRIZE_REWARD.CARD:
                CardManager.instance.AwardCard(Reward_CardID);

                GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, Reward_CardID);
                break;
            case PRIZE_REWARD.GOLD:
                PlayerManager.instance.AddGold(Reward_Amount);

                GUIManager.instance.AddEffect(0, 0, 0, 0, Reward_Amount, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                break;
            case PRIZE_REWARD.DUST:
                PlayerManager.instance.AddDust(Reward_Amount);

                GUIManager.instance.AddEffect(0, 0, Reward_Amount, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                break;
            case PRIZE_REWARD.GEMS:
                PlayerManager.instance.AddGems(Reward_Amount);

                GUIManager.instance.AddEffect(Reward_Amount, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                break;
            case PRIZE_REWARD.SHARD_RARE:
                PlayerManager.instance.AddRareShards(Reward_Amount);

                GUIManager.instance.AddShardEffect(Reward_Amount, 0, 0, 0, 0);
                break;
            case PRIZE_REWARD.SHARD_EPIC:
                PlayerManager.instance.AddEpicShards(Reward_Amount);

                GUIManager.instance.AddShardEffect(0, Reward_Amount, 0, 0, 0);
                break;
            case PRIZE_REWARD.SHARD_LEGENDARY:
                PlayerManager.instance.AddLegendaryShards(Reward_Amount);

                GUIManager.instance.AddShardEffect(0, 0, Reward_Amount, 0, 0);
                break;
            case PRIZE_REWARD.SHARD_MYTHICAL:
                PlayerManager.instance.AddMythicalShards(Reward_Amount);

                GUIManager.instance.AddShardEffect(0, 0, 0, Reward_Amount, 0);
                break;
            default:
                break;
        }
       
        GUIManager.instance.ShowRewards();
    }
}
