using UnityEngine;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// One card as the screens show it: a deck slot, a reward preview or a minion. Its stats come
/// from the card's row in the Cards table.
/// </summary>
public class Card : MonoBehaviour
{
	// Same names as the Rarity column of the Cards table.
	public enum RARITY { COMMON, UNCOMMON, RARE, EPIC, LEGENDARY, MYTHICAL, PRIMAL }

	public enum OWNER { PLAYER, ENEMY }

	public GameObject MyGO;
	public Text Name_Text;

	public OWNER Owner;
	public int DustUpgradeCost;

	CardManager.ALL_CARDS card_ID = CardManager.ALL_CARDS.NONE;
	/// <summary>
	/// Setting the id sets the card up at once, so its stats can be read right after.
	/// </summary>
	public CardManager.ALL_CARDS Card_ID
	{
		get { return card_ID; }
		set
		{
			card_ID = value;
			SetupCard();
		}
	}

	// The id as deck strings store it.
	public int Card_ID_by_INT
	{
		get { return (int)card_ID; }
		set { Card_ID = (CardManager.ALL_CARDS)value; }
	}

	public void SetupCard()
	{
		if (card_ID == CardManager.ALL_CARDS.NONE)
		{
			return;
		}
		CardsRow row = Cards.Instance.Rows[(int)card_ID];

		DustUpgradeCost = row._DustPrice;
		Name_Text.text = row._Name + " Lv." + row._Level + " (" + row._Health_max + " HP/" + row._Damage + " ATK)";
	}
}
