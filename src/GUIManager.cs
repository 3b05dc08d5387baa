using System.Collections.Generic;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using Google2u;

/// <summary>
/// The shared screens: the reward screen, messages and ban notices, news, the main-menu labels,
/// the paragon ladder, the daily tasks, the spin wheel and the bazaar.
/// </summary>
public class GUIManager : MonoBehaviour
{
	// Reward screen
	public GameObject Rewards_GO;
	public Text Rewards_Text;

	// Messages
	public GameObject Message_GO;
	public Text Message_Text;
	public GameObject Banned_UI;
	public Text Banned_Text;
	public GameObject Banned_Auto_UI;
	public Text Banned_Auto_PlayfabID_Text;
	public GameObject ConnectError_GO;

	// News
	public GameObject News_GO;
	public Text NewsTitle_Text;
	public Text NewsBody_Text;

	// Main menu and profile
	public Text CardLordStatus_Text;
	public Text CardLordStatus_DaysLeft_Text;
	public Text LinkFB_Text;
	public Text LinkFBDescription_Text;
	public Text ProfileChangeNamePlaceholder_Text;
	public GameObject DungeonFree_GO;
	public GameObject DungeonNotFree_GO;
	// The sign-up calendar, shown on a new day.
	public GameObject NewDayReward_GO;
	public List<SignUpButton> SignUpButtons = new List<SignUpButton>();
	public Text GemBonus_Text;
	// One "double gems" mark per gem pack, in the order of PlayerManager.OneTimeInapps.
	public List<GameObject> OneTimeInapps_GO = new List<GameObject>();
	public Button Evolve_Button;
	public PlayMakerFSM Evolution_Flow;
	public PlayerDeckInfoWindow PlayerDeckInfoWindow;

	// Paragon ladder
	public GameObject ParagonRanking_Entry;
	public RectTransform ParagonUI_Content;

	public List<DailyTask> DailyTasks = new List<DailyTask>();

	// Spin wheel: SpinPrizeIDs is the day's order of the prizes' Reward_IDs on the wheel.
	public Button Spin_Button;
	public List<SpinAward> SpinAwards = new List<SpinAward>();
	public List<int> SpinPrizeIDs = new List<int>();

	// Bazaar: one card offer per slot, drawn from BazarPrize_Pool each day; 1 marks a sold one.
	public List<Card> BazarPrize_Cards = new List<Card>();
	public CardManager.CARD_POOL BazarPrize_Pool = CardManager.CARD_POOL.RARE_ALL;
	public List<int> BazarPrizeIDs = new List<int>();
	public List<int> BazarPrize_IsSouldOut = new List<int>();

	// True while an ad or a purchase has the screen.
	public bool AdLaunched;

	List<ShowEffectClass> Effects = new List<ShowEffectClass>();

	// The getters build "id;id;" from the lists; the setters only store the text, which the
	// loaders parse. A refresh stores its new text too, so a later load keeps it.
	string spinPrizeIDs_string = string.Empty;
	public string SpinPrizeIDs_string
	{
		get { return PF_List.ToText(SpinPrizeIDs); }
		set { spinPrizeIDs_string = value; }
	}

	string bazarPrizeIDs_string = string.Empty;
	public string BazarPrizeIDs_string
	{
		get { return PF_List.ToText(BazarPrizeIDs); }
		set { bazarPrizeIDs_string = value; }
	}

	string bazarPrize_IsSouldOut_string = string.Empty;
	public string BazarPrize_IsSouldOut_string
	{
		get { return PF_List.ToText(BazarPrize_IsSouldOut); }
		set { bazarPrize_IsSouldOut_string = value; }
	}

	static GUIManager _instance;
	public static GUIManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<GUIManager>();
			}

			return _instance;
		}
	}

	#region REWARDS
	/// <summary>
	/// Queues one reward for ShowRewards. The order of the amounts is the callers' (gems first),
	/// not ShowEffectClass's (gold first). The seventh is valor, or honor in the guild.
	/// </summary>
	public void AddEffect(int gems, int meat, int dust, int ticket, int gold, int exp, int valor, int buddyCoins, CardManager.ALL_CARDS card)
	{
		int cardID = (card == CardManager.ALL_CARDS.NONE) ? -1 : (int)card;
		Effects.Add(new ShowEffectClass(gold, exp, dust, ticket, meat, gems, valor, buddyCoins, cardID));
	}

	public void AddShardEffect(int rare, int epic, int legendary, int mythical, int primal)
	{
		Effects.Add(new ShowEffectClass(rare, epic, legendary, mythical, primal));
	}

	/// <summary>
	/// Shows every queued reward on the reward screen, one line per amount or card, and empties the
	/// queue.
	/// </summary>
	public void ShowRewards()
	{
		string text = string.Empty;
		foreach (ShowEffectClass effect in Effects)
		{
			text += RewardLine(effect.Gold, "Gold") + RewardLine(effect.Gems, "Gems") + RewardLine(effect.Exp, "Exp")
				+ RewardLine(effect.Dust, "Dust") + RewardLine(effect.Ticket, "Tickets") + RewardLine(effect.Meat, "Meat")
				+ RewardLine(effect.Valor, "Valor") + RewardLine(effect.BuddyCoins, "Buddy Coins")
				+ RewardLine(effect.Shard_Rare, "Rare Shards") + RewardLine(effect.Shard_Epic, "Epic Shards")
				+ RewardLine(effect.Shard_Legendary, "Legendary Shards") + RewardLine(effect.Shard_Mythical, "Mythical Shards")
				+ RewardLine(effect.Shard_Primal, "Primal Shards");
			if (effect.Card_ID >= 0 && effect.Card_ID < Cards.Instance.Rows.Count)
			{
				text += "Card: " + Cards.Instance.Rows[effect.Card_ID]._Name + " (" + ((CardManager.ALL_CARDS)effect.Card_ID).ToString() + ")\n";
			}
		}
		Effects.Clear();

		Rewards_Text.text = text;
		Rewards_GO.SetActive(true);
	}

	static string RewardLine(int amount, string what)
	{
		if (amount == 0)
		{
			return string.Empty;
		}
		return (amount > 0 ? "+" : "") + amount.ToString() + " " + what + "\n";
	}
	#endregion

	#region MESSAGES
	public void ShowMessage(string message)
	{
		Message_Text.text = message;
		Message_GO.SetActive(true);
	}

	public void ShowBannedMessage(string message)
	{
		Banned_Text.text = message;
		Banned_UI.SetActive(true);
	}

	// The balance check found impossible amounts.
	public void ShowAtuoBannedMessage(string playfabID)
	{
		Banned_Auto_PlayfabID_Text.text = playfabID;
		Banned_Auto_UI.SetActive(true);
	}

	public void ConnectErrorShowLoadingScreen()
	{
		ConnectError_GO.SetActive(true);
	}

	public void ShowNews()
	{
		NewsTitle_Text.text = PlayfabManager.instance.News.Title;
		NewsBody_Text.text = PlayfabManager.instance.News.Body;
		News_GO.SetActive(true);
	}

	// The new day's sign-up reward waits on its day of the calendar.
	public void ShowNewDayReward()
	{
		RefreshSignUpButtons();
		NewDayReward_GO.SetActive(true);
	}

	public void RefreshSignUpButtons()
	{
		foreach (SignUpButton button in SignUpButtons)
		{
			button.RefreshButton();
		}
	}
	#endregion

	#region MAIN MENU
	// A shard summon takes 20 shards of one rarity.
	public void RefreshEvolveButton()
	{
		PlayerManager player = PlayerManager.instance;
		Evolve_Button.interactable = player.ShardRare >= 20 || player.ShardEpic >= 20 || player.ShardLegendary >= 20
			|| player.ShardMythical >= 20 || player.ShardPrimal >= 20;
	}

	/// <summary>
	/// The bonus that Unibill_RemoveAds.AwardGems adds to a gem pack, and the doubling of the
	/// first purchase.
	/// </summary>
	public void RefreshGemBonusText()
	{
		float bonus = PlayerManager.instance.BonusGems - 1f + PlayerManager.instance.FriendReferralReached * .05f;
		GemBonus_Text.text = "+" + Mathf.RoundToInt(bonus * 100f).ToString() + "% Gems";
		if (!PlayerManager.instance.AlreadyMadePurchase)
		{
			GemBonus_Text.text += ", first purchase x2";
		}
	}

	// At login: the gem packs whose first purchase still doubles.
	public void SetupBonusGems()
	{
		RefreshOneTimeInappsDisplay();
	}

	// A pack's mark shows while its one-time doubling is unused.
	public void RefreshOneTimeInappsDisplay()
	{
		List<int> used = PlayerManager.instance.OneTimeInapps;
		for (int i = 0; i < OneTimeInapps_GO.Count; i++)
		{
			OneTimeInapps_GO[i].SetActive(i >= used.Count || used[i] == 0);
		}
	}

	public void UpdateDailyTasksProgress()
	{
		foreach (DailyTask task in DailyTasks)
		{
			switch (task.TaskType)
			{
				case DailyTask.TASK_TYPE.COLLECT_TRIBUTE:
					task.TaskAvailable = PlayerManager.instance.DailyTaskAvailable_CollectTribute;
					task.ProgressCurrent = PlayerManager.instance.DailyTaskProgress_CollectTribute;
					break;
				case DailyTask.TASK_TYPE.DRAW_CARDS:
					task.TaskAvailable = PlayerManager.instance.DailyTaskAvailable_DrawCard;
					task.ProgressCurrent = PlayerManager.instance.DailyTaskProgress_DrawCards;
					break;
				case DailyTask.TASK_TYPE.UPGRADE_CREATURE:
					task.TaskAvailable = PlayerManager.instance.DailyTaskAvailable_Upgrade;
					task.ProgressCurrent = PlayerManager.instance.DailyTaskProgress_UpgradeCreature;
					break;
				default:
					break;
			}
		}
	}

	public void FillParagonLeaderBoard(GetLeaderboardResult result)
	{
		foreach (Transform child in ParagonUI_Content.transform)
		{
			Destroy(child.gameObject);
		}
		int cnt = 0;
		foreach (PlayerLeaderboardEntry entry in result.Leaderboard)
		{
			cnt++;
			GameObject go = Instantiate(ParagonRanking_Entry);
			go.transform.SetParent(ParagonUI_Content.transform);
			go.transform.localScale = new Vector3(1f, 1f, 1f);
			Ranking_Entry script = go.GetComponent<Ranking_Entry>();
			script.Name.text = entry.DisplayName != null ? entry.DisplayName : entry.PlayFabId;
			script.Rank.text = cnt.ToString();
			script.Valor.text = entry.StatValue.ToString();
			script.PlayerID = entry.PlayFabId;
			script.RefreshEntry();
		}
	}
	#endregion

	#region SPIN
	public void SetupSpinButton()
	{
		Spin_Button.interactable = PlayerManager.instance.FreeSpinAvailable;
	}

	public void LoadupSpinIDsListFromString()
	{
		PF_List.FromText(spinPrizeIDs_string, SpinPrizeIDs);
	}

	// A new day lays the prizes on the wheel in a new order.
	public void RefreshNewSpinAwards()
	{
		SpinPrizeIDs.Clear();
		foreach (SpinAward award in SpinAwards)
		{
			SpinPrizeIDs.Add(award.Reward_ID);
		}
		KickStarterUtils.Shuffle(new System.Random(), SpinPrizeIDs);
		spinPrizeIDs_string = PF_List.ToText(SpinPrizeIDs);
		PlayfabManager.instance.SaveSpinPrizes();
	}

	// The free spin of the day stops on one place of the wheel and pays its prize.
	public void SpinClicked()
	{
		if (PlayerManager.instance.FreeSpinAvailable && SpinPrizeIDs.Count > 0)
		{
			PlayerManager.instance.FreeSpinAvailable = false;
			int prizeID = SpinPrizeIDs[Random.Range(0, SpinPrizeIDs.Count)];
			SpinAwards.Find(award => award.Reward_ID == prizeID).GiveReward();
			SetupSpinButton();
		}
	}
	#endregion

	#region BAZAAR
	public void LoadPrizeIDsFieldsFromStrings()
	{
		PF_List.FromText(bazarPrizeIDs_string, BazarPrizeIDs);
		PF_List.FromText(bazarPrize_IsSouldOut_string, BazarPrize_IsSouldOut);
		RefreshBazaarButtons();
	}

	// A new day puts new offers in every slot, none of them sold. PlayfabManager saves them.
	public void RefreshNewBazaarButtons()
	{
		BazarPrizeIDs.Clear();
		BazarPrize_IsSouldOut.Clear();
		foreach (Card slot in BazarPrize_Cards)
		{
			BazarPrizeIDs.Add((int)CardManager.instance.AwardRandomCard(BazarPrize_Pool, false, false));
			BazarPrize_IsSouldOut.Add(0);
		}
		bazarPrizeIDs_string = PF_List.ToText(BazarPrizeIDs);
		bazarPrize_IsSouldOut_string = PF_List.ToText(BazarPrize_IsSouldOut);
		RefreshBazaarButtons();
	}

	void RefreshBazaarButtons()
	{
		for (int i = 0; i < BazarPrize_Cards.Count; i++)
		{
			bool offered = i < BazarPrizeIDs.Count && !(i < BazarPrize_IsSouldOut.Count && BazarPrize_IsSouldOut[i] == 1);
			if (offered)
			{
				BazarPrize_Cards[i].Card_ID_by_INT = BazarPrizeIDs[i];
			}
			BazarPrize_Cards[i].MyGO.SetActive(offered);
		}
	}
	#endregion
}
