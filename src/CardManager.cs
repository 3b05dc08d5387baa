using System.Collections.Generic;
using UnityEngine;
using Google2u;

/// <summary>
/// The card catalogue: the card ids, the reward pools built from the Cards table, and the cards
/// given to the player.
/// </summary>
public class CardManager : MonoBehaviour
{
	/// <summary>
	/// Same names in the same order as Cards.rowIds, so the int of a card (as deck strings store
	/// it) is its row index in the Cards table. NONE comes after the last card and has no row.
	/// </summary>
	public enum ALL_CARDS
	{
		SKELETON_LVL_0,
		SKELETON_LVL_1,
		SKELETON_LVL_2,
		SKELETON_LVL_3,
		BLACK_TIGER_LVL_0,
		BLACK_TIGER_LVL_1,
		BLACK_TIGER_LVL_2,
		BLACK_TIGER_LVL_3,
		RAT_LVL_0,
		RAT_LVL_1,
		RAT_LVL_2,
		RAT_LVL_3,
		SLIME_LVL_0,
		SLIME_LVL_1,
		SLIME_LVL_2,
		SLIME_LVL_3,
		MAGE_LVL_0,
		MAGE_LVL_1,
		MAGE_LVL_2,
		MAGE_LVL_3,
		ESSENCE_LVL_0,
		ESSENCE_LVL_1,
		ESSENCE_LVL_2,
		ESSENCE_LVL_3,
		ASSASSIN_LVL_0,
		ASSASSIN_LVL_1,
		ASSASSIN_LVL_2,
		ASSASSIN_LVL_3,
		GARGOYLE_LVL_0,
		GARGOYLE_LVL_1,
		GARGOYLE_LVL_2,
		GARGOYLE_LVL_3,
		SPECTRE_LVL_0,
		SPECTRE_LVL_1,
		SPECTRE_LVL_2,
		SPECTRE_LVL_3,
		OGRE_LVL_0,
		OGRE_LVL_1,
		OGRE_LVL_2,
		OGRE_LVL_3,
		SPIDER_LVL_0,
		SPIDER_LVL_1,
		SPIDER_LVL_2,
		SPIDER_LVL_3,
		BERSERKER_LVL_0,
		BERSERKER_LVL_1,
		BERSERKER_LVL_2,
		BERSERKER_LVL_3,
		VAMPIRE_LVL_0,
		VAMPIRE_LVL_1,
		VAMPIRE_LVL_2,
		VAMPIRE_LVL_3,
		WARLOCK_LVL_0,
		WARLOCK_LVL_1,
		WARLOCK_LVL_2,
		WARLOCK_LVL_3,
		ENT_LVL_0,
		ENT_LVL_1,
		ENT_LVL_2,
		ENT_LVL_3,
		ALIEN_LVL_0,
		ALIEN_LVL_1,
		ALIEN_LVL_2,
		ALIEN_LVL_3,
		WARRIOR_LVL_0,
		WARRIOR_LVL_1,
		WARRIOR_LVL_2,
		WARRIOR_LVL_3,
		ICE_LVL_0,
		ICE_LVL_1,
		ICE_LVL_2,
		ICE_LVL_3,
		ANCIENT_LVL_0,
		ANCIENT_LVL_1,
		ANCIENT_LVL_2,
		ANCIENT_LVL_3,
		FLAMINGSKULL_LVL_0,
		FLAMINGSKULL_LVL_1,
		FLAMINGSKULL_LVL_2,
		FLAMINGSKULL_LVL_3,
		DRAKE_LVL_0,
		DRAKE_LVL_1,
		DRAKE_LVL_2,
		DRAKE_LVL_3,
		BEAST_LVL_0,
		BEAST_LVL_1,
		BEAST_LVL_2,
		BEAST_LVL_3,
		PALADIN_LVL_0,
		PALADIN_LVL_1,
		PALADIN_LVL_2,
		PALADIN_LVL_3,
		MINOTAUR_LVL_0,
		MINOTAUR_LVL_1,
		MINOTAUR_LVL_2,
		MINOTAUR_LVL_3,
		SKELETONKING_LVL_0,
		SKELETONKING_LVL_1,
		SKELETONKING_LVL_2,
		SKELETONKING_LVL_3,
		SHAMAN_LVL_0,
		SHAMAN_LVL_1,
		SHAMAN_LVL_2,
		SHAMAN_LVL_3,
		BEHOLDER_LVL_0,
		BEHOLDER_LVL_1,
		BEHOLDER_LVL_2,
		BEHOLDER_LVL_3,
		BLIZZARD_LVL_0,
		BLIZZARD_LVL_1,
		BLIZZARD_LVL_2,
		BLIZZARD_LVL_3,
		DEVIL_LVL_0,
		DEVIL_LVL_1,
		DEVIL_LVL_2,
		DEVIL_LVL_3,
		DRAGON_LVL_0,
		DRAGON_LVL_1,
		DRAGON_LVL_2,
		DRAGON_LVL_3,
		TOMB_LVL_0,
		TOMB_LVL_1,
		TOMB_LVL_2,
		TOMB_LVL_3,
		TESTCARD_LVL_0,
		TESTCARD_LVL_1,
		TESTCARD_LVL_2,
		TESTCARD_LVL_3,
		ANGEL_LVL_0,
		ANGEL_LVL_1,
		ANGEL_LVL_2,
		ANGEL_LVL_3,
		SCARLET_LVL_0,
		SCARLET_LVL_1,
		SCARLET_LVL_2,
		SCARLET_LVL_3,
		ESSENCE_BIG_LVL_0,
		ESSENCE_BIG_LVL_1,
		ESSENCE_BIG_LVL_2,
		ESSENCE_BIG_LVL_3,
		BUTCHER_LVL_0,
		BUTCHER_LVL_1,
		BUTCHER_LVL_2,
		BUTCHER_LVL_3,
		CERBERUS_LVL_0,
		CERBERUS_LVL_1,
		CERBERUS_LVL_2,
		CERBERUS_LVL_3,
		TOWERGUARD_LVL_0,
		TOWERGUARD_LVL_1,
		TOWERGUARD_LVL_2,
		TOWERGUARD_LVL_3,
		DEATHKNIGHT_LVL_0,
		DEATHKNIGHT_LVL_1,
		DEATHKNIGHT_LVL_2,
		DEATHKNIGHT_LVL_3,
		PHOENIX_LVL_0,
		PHOENIX_LVL_1,
		PHOENIX_LVL_2,
		PHOENIX_LVL_3,
		GUARDIAN_LVL_0,
		GUARDIAN_LVL_1,
		GUARDIAN_LVL_2,
		GUARDIAN_LVL_3,
		HEPHAISTOS_LVL_0,
		HEPHAISTOS_LVL_1,
		HEPHAISTOS_LVL_2,
		HEPHAISTOS_LVL_3,
		SKELETON_MAGE_LVL_0,
		SKELETON_MAGE_LVL_1,
		SKELETON_MAGE_LVL_2,
		SKELETON_MAGE_LVL_3,
		CYCLOPS_LVL_0,
		CYCLOPS_LVL_1,
		CYCLOPS_LVL_2,
		CYCLOPS_LVL_3,
		GOLDEN_DRAGON_LVL_0,
		GOLDEN_DRAGON_LVL_1,
		GOLDEN_DRAGON_LVL_2,
		GOLDEN_DRAGON_LVL_3,
		ROBOT_LVL_0,
		ROBOT_LVL_1,
		ROBOT_LVL_2,
		ROBOT_LVL_3,
		LIZZARD_LVL_0,
		LIZZARD_LVL_1,
		LIZZARD_LVL_2,
		LIZZARD_LVL_3,
		TREASURE_GOBLIN_LVL_0,
		TREASURE_GOBLIN_LVL_1,
		TREASURE_GOBLIN_LVL_2,
		TREASURE_GOBLIN_LVL_3,
		IRONMAN_LVL_0,
		IRONMAN_LVL_1,
		IRONMAN_LVL_2,
		IRONMAN_LVL_3,
		NONE
	}

	/// <summary>
	/// The _ALL pools hold every level 0 card of one rarity: the cards a reward hands out. The
	/// dungeon pools hold the minions a dungeon floor spawns, stronger as the player grows: LOW
	/// common and uncommon cards of level 0-1, DUNGEON uncommon and rare cards of level 1-2, HIGH
	/// rare and epic cards of level 2-3.
	/// </summary>
	public enum CARD_POOL
	{
		COMMON_ALL,
		UNCOMMON_ALL,
		RARE_ALL,
		EPIC_ALL,
		LEGENDARY_ALL,
		MYTHICAL_ALL,
		CARDS_DUNGEON_LOW,
		CARDS_DUNGEON,
		CARDS_DUNGEON_HIGH
	}

	Dictionary<CARD_POOL, List<ALL_CARDS>> pools;

	static CardManager _instance;
	public static CardManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<CardManager>();
			}

			return _instance;
		}
	}

	public Card.RARITY GetRarityByCardID(ALL_CARDS cardID)
	{
		return RarityOf(Cards.Instance.Rows[(int)cardID]);
	}

	static Card.RARITY RarityOf(CardsRow row)
	{
		return (Card.RARITY)System.Enum.Parse(typeof(Card.RARITY), row._Rarity);
	}

	static bool IsInPool(CARD_POOL pool, CardsRow row)
	{
		Card.RARITY rarity = RarityOf(row);
		switch (pool)
		{
			case CARD_POOL.COMMON_ALL:
				return rarity == Card.RARITY.COMMON && row._Level == 0;
			case CARD_POOL.UNCOMMON_ALL:
				return rarity == Card.RARITY.UNCOMMON && row._Level == 0;
			case CARD_POOL.RARE_ALL:
				return rarity == Card.RARITY.RARE && row._Level == 0;
			case CARD_POOL.EPIC_ALL:
				return rarity == Card.RARITY.EPIC && row._Level == 0;
			case CARD_POOL.LEGENDARY_ALL:
				return rarity == Card.RARITY.LEGENDARY && row._Level == 0;
			case CARD_POOL.MYTHICAL_ALL:
				return rarity == Card.RARITY.MYTHICAL && row._Level == 0;
			case CARD_POOL.CARDS_DUNGEON_LOW:
				return (rarity == Card.RARITY.COMMON || rarity == Card.RARITY.UNCOMMON) && row._Level <= 1;
			case CARD_POOL.CARDS_DUNGEON:
				return (rarity == Card.RARITY.UNCOMMON || rarity == Card.RARITY.RARE) && row._Level >= 1 && row._Level <= 2;
			case CARD_POOL.CARDS_DUNGEON_HIGH:
				return (rarity == Card.RARITY.RARE || rarity == Card.RARITY.EPIC) && row._Level >= 2;
			default:
				return false;
		}
	}

	/// <summary>
	/// The cards of a pool in table order, built once from the Cards rows. The "Dummy" test card
	/// is in no pool.
	/// </summary>
	public List<ALL_CARDS> GetPool(CARD_POOL pool)
	{
		if (pools == null)
		{
			pools = new Dictionary<CARD_POOL, List<ALL_CARDS>>();
			foreach (CARD_POOL p in System.Enum.GetValues(typeof(CARD_POOL)))
			{
				pools[p] = new List<ALL_CARDS>();
			}

			for (int i = 0; i < Cards.Instance.Rows.Count; i++)
			{
				if (Cards.Instance.rowNames[i].StartsWith("TESTCARD"))
				{
					continue;
				}
				foreach (CARD_POOL p in pools.Keys)
				{
					if (IsInPool(p, Cards.Instance.Rows[i]))
					{
						pools[p].Add((ALL_CARDS)i);
					}
				}
			}
		}
		return pools[pool];
	}

	/// <summary>
	/// Draws one card of the pool. addToPlayer gives it to the player (dungeon minions are only
	/// drawn); save stores the player's cards at once, else the caller saves them after its
	/// payouts.
	/// </summary>
	public ALL_CARDS AwardRandomCard(CARD_POOL pool, bool save, bool addToPlayer)
	{
		List<ALL_CARDS> cards = GetPool(pool);
		ALL_CARDS card = cards[Random.Range(0, cards.Count)];

		if (addToPlayer)
		{
			AddCardToPlayer(card, save);
		}
		return card;
	}

	public void AwardCard(ALL_CARDS card)
	{
		AddCardToPlayer(card, true);
	}

	/// <summary>
	/// Gives the card and shows it on the reward screen.
	/// </summary>
	public void AwardCardAndShow(ALL_CARDS card, bool save)
	{
		AddCardToPlayer(card, save);

		GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
		GUIManager.instance.ShowRewards();
	}

	void AddCardToPlayer(ALL_CARDS card, bool save)
	{
		PlayerManager.instance.PlayerCards_All.Add((int)card);

		if (save)
		{
			PlayfabManager.instance.SaveCards();
		}
	}
}
