/*
 * Runs the arena screen: it fills the leaderboard, prices and shows a fight against a fetched
 * opponent, charges valor when the fight starts, pays or reports the result, and pays a once-only
 * reward by leaderboard rank. PlayfabManager does the network work and calls back into the public
 * methods; PlayerManager holds the player's currencies; GUIManager shows reward effects.
 * SetupArenaScreen prepares the attempt cap and buttons. SetupRewards must run before MyRankLoaded
 * or ClaimRankRewad, because both read the scaled reward fields it fills.
 * LoadupOponentDeckFromStrings must run before ChalllengePlayerClicked and GiveReward, because it
 * computes the valor, gold and experience amounts they use.
 */
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Scene singleton reached through instance; most public methods are UI callbacks or PlayfabManager
/// callbacks, so they assume the inspector references below are set.
/// </summary>
public class ArenaManager : MonoBehaviour
{


	/// <summary>
	/// Card ids of the leaderboard player being viewed, rebuilt by
	/// LoadupArenaPlayerDeckFromStrings.
	/// </summary>
	public List<int> ArenaPlayerDeck = new List<int>();
	/// <summary>
	/// Fixed pool of card widgets; only the first ArenaPlayerDeck.Count of them are shown, and
	/// extra deck cards get no widget.
	/// </summary>
	public List<Card> ArenaPlayerCards_UI = new List<Card>(); 
	public List<Card> OponentCards_UI = new List<Card>();
	/// <summary>
	/// Card ids of the current opponent; ChalllengePlayerClicked copies it into the battle.
	/// </summary>
	public List<int> OponentDeck = new List<int>();
	public GameObject Oponent_Canvas;
	public GameObject ArenaButtonOnMM;
	/// <summary>
	/// Set after the first leaderboard request in SetupArenaScreen so later screen openings skip
	/// it; ReloadLeaderboard and GiveReward request it again.
	/// </summary>
	public bool LadderboardLoaded = false;
	public GameObject ArenaPlayerInfo;
	public string ArenaPlayer_Selected_PlayerID;

	public Text ArenaPlayer_Selected_Name_Text;
	public Text ArenaPlayer_Selected_ParagonLevel_Text;
	public Text ArenaPlayer_Selected_Level_Text;



	//REWARD SETUP PER RANK
	public int RANK_REWARD_GOLD_1;
	public int RANK_REWARD_EXP_1;
	public int RANK_REWARD_GEMS_1;
	public int RANK_REWARD_GOLD_2;
	public int RANK_REWARD_EXP_2;
	public int RANK_REWARD_GEMS_2;
	public int RANK_REWARD_GOLD_3;
	public int RANK_REWARD_EXP_3;
	public int RANK_REWARD_GEMS_3;
	public int RANK_REWARD_GOLD_4_10;
	public int RANK_REWARD_EXP_4_10;
	public int RANK_REWARD_GEMS_4_10;
	public int RANK_REWARD_GOLD_11_25;
	public int RANK_REWARD_EXP_11_25;
	public int RANK_REWARD_GEMS_11_25;
	public int RANK_REWARD_GOLD_26_50;
	public int RANK_REWARD_EXP_26_50;
	public int RANK_REWARD_GEMS_26_50;
	public int RANK_REWARD_GOLD_51_100;
	public int RANK_REWARD_EXP_51_100;
	public int RANK_REWARD_GEMS_51_100;
	public int RANK_REWARD_GOLD_101_200;
	public int RANK_REWARD_EXP_101_200;
	public int RANK_REWARD_GEMS_101_200;
	public int RANK_REWARD_GOLD_201_500;
	public int RANK_REWARD_EXP_201_500;
	public int RANK_REWARD_GEMS_201_500;
	public int RANK_REWARD_GOLD_501_1000;
	public int RANK_REWARD_EXP_501_1000;
	public int RANK_REWARD_GOLD_1001_5000;
	public int RANK_REWARD_EXP_1001_5000;
	public int RANK_REWARD_GOLD_5001_BELLOW;
	public int RANK_REWARD_EXP_5001_BELLOW;

	/// <summary>
	/// Reward amounts actually paid and shown, made by SetupRewards from the public base values
	/// times the crusade multiplier; they stay 0 until SetupRewards runs.
	/// </summary>
	private int mRANK_REWARD_GOLD_1;
	private int mRANK_REWARD_EXP_1;
	private int mRANK_REWARD_GEMS_1;
	private int mRANK_REWARD_GOLD_2;
	private int mRANK_REWARD_EXP_2;
	private int mRANK_REWARD_GEMS_2;
	private int mRANK_REWARD_GOLD_3;
	private int mRANK_REWARD_EXP_3;
	private int mRANK_REWARD_GEMS_3;
	private int mRANK_REWARD_GOLD_4_10;
	private int mRANK_REWARD_EXP_4_10;
	private int mRANK_REWARD_GEMS_4_10;
	private int mRANK_REWARD_GOLD_11_25;
	private int mRANK_REWARD_EXP_11_25;
	private int mRANK_REWARD_GEMS_11_25;
	private int mRANK_REWARD_GOLD_26_50;
	private int mRANK_REWARD_EXP_26_50;
	private int mRANK_REWARD_GEMS_26_50;
	private int mRANK_REWARD_GOLD_51_100;
	private int mRANK_REWARD_EXP_51_100;
	private int mRANK_REWARD_GEMS_51_100;
	private int mRANK_REWARD_GOLD_101_200;
	private int mRANK_REWARD_EXP_101_200;
	private int mRANK_REWARD_GEMS_101_200;
	private int mRANK_REWARD_GOLD_201_500;
	private int mRANK_REWARD_EXP_201_500;
	private int mRANK_REWARD_GEMS_201_500;
	private int mRANK_REWARD_GOLD_501_1000;
	private int mRANK_REWARD_EXP_501_1000;
	private int mRANK_REWARD_GOLD_1001_5000;
	private int mRANK_REWARD_EXP_1001_5000;
	private int mRANK_REWARD_GOLD_5001_BELLOW;
	private int mRANK_REWARD_EXP_5001_BELLOW;


	/// <summary>
	/// Rank spread passed to the opponent search; it also feeds every valor, gold and experience
	/// formula in LoadupOponentDeckFromStrings.
	/// </summary>
	public int OPONENT_SEARCH_RANGE;
	/// <summary>
	/// Bounds for Random.Range with ints, so the max itself is never rolled.
	/// </summary>
	public ObscuredInt GOLD_WIN_MAX;
	public ObscuredInt GOLD_WIN_MIN;
	public ObscuredInt EXP_WIN_MAX;
	public ObscuredInt EXP_WIN_MIN;

	/// <summary>
	/// Once true, ChalllengePlayerClicked no longer deducts valor; nothing in this class sets it
	/// back to false.
	/// </summary>
	public bool ArenaTry = false;

	public Text Rank_Title_UI;


	string arenaPlayer_Deck_string;
	/// <summary>
	/// The getter builds the string from ArenaPlayerDeck, e.g. [5, 12] gives "5;12;". The setter
	/// stores a raw string in a separate field that LoadupArenaPlayerDeckFromStrings parses, so a
	/// set followed by a get does not return what was set.
	/// </summary>
	public string ArenaPlayer_Deck_string {
		get { 
			string deckString = string.Empty;
			foreach (int card in ArenaPlayerDeck) {
				deckString = deckString + card.ToString () + ";";
			}
			return deckString;
		}
		set { 
			this.arenaPlayer_Deck_string = value;
		}
	}

	public bool already_Reward_Claimed = false;
	/// <summary>
	/// Each assignment persists the flag through PlayfabManager and refreshes the claim button,
	/// even when the value does not change.
	/// </summary>
	public bool Already_Reward_Claimed {
		get { 
			return this.already_Reward_Claimed;
		}
		set { 
			this.already_Reward_Claimed = value;
			PlayfabManager.instance.SaveAlreadyArenaRewardClaimed ();
			RefreshClaimRewardButton ();
		}
	}



	private ObscuredInt gold_Win_Amount;
	/// <summary>
	/// Backed by ObscuredInt, so the stored value is kept encoded in memory and converted at each
	/// read and write.
	/// </summary>
	public int Gold_Win_Amount {
		get { 
			return (int)this.gold_Win_Amount;
		}
		set { 
			this.gold_Win_Amount = value;
		}
	}
	private ObscuredInt exp_Win_Amount;
	public int Exp_Win_Amount {
		get { 
			return (int)this.exp_Win_Amount;
		}
		set { 
			this.exp_Win_Amount = value;
		}
	}


	private ObscuredInt valor_Loss_Amount;
	/// <summary>
	/// Usually a negative number, because it is added to valor; e.g. -3 means a loss of 3.
	/// </summary>
	public int Valor_Loss_Amount {
		get { 
			return (int)this.valor_Loss_Amount;
		}
		set { 
			this.valor_Loss_Amount = value;
		}
	}
	private ObscuredInt valor_Win_Amount;
	public int Valor_Win_Amount {
		get { 
			return (int)this.valor_Win_Amount;
		}
		set { 
			this.valor_Win_Amount = value;
		}
	}

	private string oponent_Name;
	public string Oponent_Name {
		get { 
			return this.oponent_Name;
		}
		set { 
			this.oponent_Name = value;
		}
	}

	private int oponent_Rank;
	public int Oponent_Rank {
		get { 
			return this.oponent_Rank;
		}
		set { 
			this.oponent_Rank = value;
		}
	}

	private ObscuredInt oponent_ParagonLevel;
	public int Oponent_ParagonLevel {
		get { 
			return (int)this.oponent_ParagonLevel;
		}
		set { 
			this.oponent_ParagonLevel = value;
		}
	}


	private int oponent_Level;
	public int Oponent_Level {
		get { 
			return this.oponent_Level;
		}
		set { 
			this.oponent_Level = value;
		}
	}

	private int myRank;
	public int MyRank {
		get { 
			return this.myRank;
		}
		set { 
			this.myRank = value;
		}
	}

	public ObscuredInt attempts_Left;
	/// <summary>
	/// Each assignment, including the decrement in LoadupOponentDeckFromStrings, saves the count
	/// and refreshes the find button.
	/// </summary>
	public int Attempts_Left {
		get { 
			return (int)this.attempts_Left;
		}
		set { 
			this.attempts_Left = value;
			PlayfabManager.instance.SaveArenaAttemptsLeft ();
			RefreshFindEnemyButton ();
		}
	}



	public GameObject Attempts_GO;
	public GameObject Attempts_Gems_GO;
	public Text ClaimText;
	public Button ClaimRewardButton;
	public Button FindEnemyButton;
	public Text Attempts_Left_Text;
	/// <summary>
	/// Cap shown in the "left/max" text; SetupArenaScreen sets it from crusade progress.
	/// </summary>
	public ObscuredInt Attempts_Max;
	public Text RankSpread_text;
	public Text RankReward_Gold_Text;
	public Text RankReward_Exp_Text;
	public Text RankReward_Gems_Text;


	public Text Gold_Win_Text;
	public Text Exp_Win_Text;
	public Text Valor_Loss_Text;
	public Text Valor_Win_Text;

	public Text OponentName_Text;
	public Text OponentLevel_Text;
	public Text OponentParagonLevel_Text;
	public Text OponentRank_Text;

	public Ranking_Entry MyEntry;

	public GameObject Ranking_Entry;
	public RectTransform UI_Content;
	private static ArenaManager _instance = null;

	/// <summary>
	/// Lazy lookup: the first read searches the scene and caches the result; if no ArenaManager
	/// exists it returns null and searches again on the next read.
	/// </summary>
	public static ArenaManager instance{ 
		get { 
			if (_instance == null) {
				_instance = FindObjectOfType<ArenaManager> ();

			}
			return _instance;
		}
	}

	string oponent_Deck_string;

	/// <summary>
	/// The getter serializes OponentDeck, e.g. [3] gives "3;", while the setter fills the raw field
	/// that LoadupOponentDeckFromStrings parses.
	/// </summary>
	public string Oponent_Deck_string {
		get { 
			string deckString = string.Empty;
			foreach (int card in OponentDeck) {
				deckString = deckString + card.ToString () + ";";
			}
			return deckString;
		}
		set { 
			this.oponent_Deck_string = value;
		}
	}


	// Use this for initialization
	public void Start ()
	{


	}

	/// <summary>
	/// Rebuilds the leaderboard list from a PlayFab result, one row prefab per entry.
	/// </summary>
	public void FillLeaderBoard (GetLeaderboardResult result)
	{
		// Destroy takes effect at the end of the frame, so the old rows are still children while
		// the new ones are added.
		foreach (Transform child in UI_Content.transform) {
			Destroy (child.gameObject);
		}
		int cnt = 0;
		foreach (PlayerLeaderboardEntry entry in result.Leaderboard) {
			cnt++;
			GameObject go = Instantiate (Ranking_Entry);
			go.transform.SetParent (UI_Content.transform.gameObject.transform);	
			go.transform.localScale = new Vector3 (1f, 1f, 1f);
			Ranking_Entry script = go.GetComponent<Ranking_Entry> ();
			// A null display name falls back to the PlayFab id; an empty name is shown as is.
			if (entry.DisplayName != null) {
				script.Name.text = entry.DisplayName;
			} else {
				script.Name.text = entry.PlayFabId;
			}

			// The rank shown is the entry's position in the result, counted from 1, not a value
			// taken from the entry.
			script.Rank.text = cnt.ToString ();
			script.Valor.text = entry.StatValue.ToString ();	
			script.PlayerID = entry.PlayFabId;
			script.RefreshEntry ();
		}

	}

	/// <summary>
	/// Called once the opponent's deck string and details are set: it charges the search, rebuilds
	/// the opponent deck and card widgets, computes the win and loss amounts, and opens the
	/// opponent canvas.
	/// </summary>
	public void LoadupOponentDeckFromStrings ()
	{
		// A free attempt is used first; with none left, 30 gems are taken, the same threshold
		// FindEnemyClicked checks before searching.
		if (Attempts_Left > 0) {
			Attempts_Left -= 1;
		} else {
			PlayerManager.instance.SubGems (30);
		}
		OponentDeck.Clear ();
		// The trailing ";" gives an empty last piece, and both it and any non-number piece are
		// skipped, so "4;9;" yields [4, 9].
		string[] RawCards = oponent_Deck_string.Split (';');

		foreach (string card in RawCards) {
			int cardId;
			if (card != string.Empty && int.TryParse (card, out cardId)) {
				OponentDeck.Add (cardId);
			}
		}

		OponentName_Text.text = this.Oponent_Name.ToString ();
		OponentLevel_Text.text = this.Oponent_Level.ToString ();
		OponentParagonLevel_Text.text = this.Oponent_ParagonLevel.ToString ();
		OponentRank_Text.text = this.Oponent_Rank.ToString ();
		int Oponent_UIcard_index = 0;
		// All widgets are hidden first so cards from an earlier opponent do not stay visible when
		// the new deck is shorter.
		foreach (Card card_UI in OponentCards_UI) {
			card_UI.MyGO.SetActive (false);
		}
		foreach (int card in OponentDeck) {
			// Stops at the widget count; any further cards stay in OponentDeck and still go into
			// the battle.
			if (Oponent_UIcard_index >= OponentCards_UI.Count) {
				break;
			}
			OponentCards_UI [Oponent_UIcard_index].Card_ID_by_INT = card;
			OponentCards_UI [Oponent_UIcard_index].MyGO.SetActive (true);
			Oponent_UIcard_index++;
		}

		// Positive when the opponent's rank number is smaller than the player's; a larger RankDiff
		// raises the win amounts and makes the loss smaller.
		int RankDiff = MyRank - Oponent_Rank;
		// Example: range 10, my rank 50, opponent rank 45 gives RankDiff 5 and 10 * 0.7 + 5 = 12.
		Valor_Win_Amount = (int)(OPONENT_SEARCH_RANGE * 0.7 + RankDiff );

		// Players at ranks 1 to 7 get a flat bonus on top: 3 for ranks 1 to 3, 2 for ranks 4 and
		// 5, 1 for ranks 6 and 7.
		if (MyRank == 1) {
			Valor_Win_Amount += 3;
		} else if (MyRank == 2) {
			Valor_Win_Amount += 3;
		} else if (MyRank == 3) {
			Valor_Win_Amount += 3;
		} else if (MyRank == 4) {
			Valor_Win_Amount += 2;
		} else if (MyRank == 5) {
			Valor_Win_Amount += 2;
		} else if (MyRank == 6) {
			Valor_Win_Amount += 1;
		} else if (MyRank == 7) {
			Valor_Win_Amount += 1;
		}

		// A zero or negative result, e.g. when the opponent is far below the player, is replaced
		// by 2.
		if (Valor_Win_Amount <= 0) {
			Valor_Win_Amount = 2;
		}

		// With range 10 and RankDiff 5: (10 - 5) * -1 + 4 = -1. Its sign depends on RankDiff; with
		// RankDiff 8 the result is -2 + 4 = 2.
		Valor_Loss_Amount = (OPONENT_SEARCH_RANGE - RankDiff) * (-1) + (int)(OPONENT_SEARCH_RANGE * 0.4);

		// The factor is (range + 2 * RankDiff) / 10; with range 10 and RankDiff 5 it is 2, so a
		// roll of 100 gives 200 gold.
		Gold_Win_Amount = (int)(Random.Range ((int)GOLD_WIN_MIN, (int)GOLD_WIN_MAX) * ((OPONENT_SEARCH_RANGE + (RankDiff * 2f)) / 10f));

		// The factor is (range / 2 + RankDiff) / 10 + 1; with range 10 and RankDiff 5 it is 2, so
		// a roll of 20 gives 40 experience.
		Exp_Win_Amount = (int)(Random.Range ((int)EXP_WIN_MIN, (int)EXP_WIN_MAX) * (((OPONENT_SEARCH_RANGE / 2f) + RankDiff) / 10f + 1f));

		// Negative factors, which come from a RankDiff far below zero, are caught here and
		// replaced by a floor of 50 gold and 5 experience.
		if (Gold_Win_Amount <= 0) {
			Gold_Win_Amount = 50;
		}

		if (Exp_Win_Amount <= 0) {
			Exp_Win_Amount = 5;
		}

		Gold_Win_Text.text = Gold_Win_Amount.ToString ();
		Exp_Win_Text.text = Exp_Win_Amount.ToString ();
		Valor_Win_Text.text = Valor_Win_Amount.ToString ();
		Valor_Loss_Text.text = Valor_Loss_Amount.ToString ();



		ShowOponentInfoCanvas ();

		// The first card id is cast to the card enum only for the log; an empty deck skips the
		// log.
		if (OponentDeck.Count > 0) {
			Debug.Log ("Nepriteluv Deck ma karet: " + OponentDeck.Count + "1. karta je :" + ((CardManager.ALL_CARDS)OponentDeck [0]).ToString ());
		}



	}

	private void ShowOponentInfoCanvas ()
	{

		Oponent_Canvas.SetActive (true);

	}

	/// <summary>
	/// Refreshes the player's own row, the attempt cap and both buttons each time the screen opens.
	/// </summary>
	public void SetupArenaScreen () //Setup Arena after OnOpen Call
	{
		
		MyEntry.Valor.text = PlayerManager.instance.Valor.ToString ();
		MyEntry.Name.text = PlayerManager.instance.Name;
		MyEntry.PlayerID = PlayfabManager.instance.PlayfabID;
		// Attempt cap by crusade progress: below 4 gives 5, 4 to 15 gives 6, 16 and up gives 7.
		if (PlayerManager.instance.CrusadeReached >=4 && PlayerManager.instance.CrusadeReached < 16) {
			Attempts_Max = 6;
		} else if (PlayerManager.instance.CrusadeReached >=16) {
			Attempts_Max = 7;
		} else {
			Attempts_Max = 5;
		}
		RefreshFindEnemyButton ();
		RefreshClaimRewardButton ();
		// The leaderboard request goes out only on the first opening; the result arrives later
		// through the PlayfabManager callback.
		if (!LadderboardLoaded) {
			PlayfabManager.instance.LoadLeaderboard ();
			LadderboardLoaded = true;
		}
	}

	/// <summary>
	/// Shows the free-attempt widget while attempts remain, and the gem-cost widget otherwise.
	/// </summary>
	public void RefreshFindEnemyButton ()
	{
		Attempts_GO.SetActive (Attempts_Left > 0);
		Attempts_Gems_GO.SetActive (Attempts_Left <= 0);
		Attempts_Left_Text.text = Attempts_Left.ToString () + "/" + (Attempts_Max).ToString ();
	}

	/// <summary>
	/// Only starts the search; the attempt or the gems are charged later in
	/// LoadupOponentDeckFromStrings.
	/// </summary>
	public void FindEnemyClicked ()
	{
		// With no attempts and fewer than 30 gems nothing is requested, but the ad check below
		// still runs.
		if (Attempts_Left > 0) {
			PlayfabManager.instance.GetArenaOponentsAroundPlayer (OPONENT_SEARCH_RANGE);
		} else if (PlayerManager.instance.Diamonds >= 30) {
			PlayfabManager.instance.GetArenaOponentsAroundPlayer (OPONENT_SEARCH_RANGE);
		}

		if (PlayerManager.instance.Level > 70) {
			ChartboostAdManager.ShowAd ();
		}
	}

	/// <summary>
	/// Fills the m-prefixed reward fields. The first block copies the base values at multiplier 1,
	/// and the block after the multiplier is chosen overwrites each of them.
	/// </summary>
	public void SetupRewards(){
		float Multiplier = 1f;


		mRANK_REWARD_GEMS_1 = (int)(RANK_REWARD_GEMS_1 * Multiplier);
		mRANK_REWARD_GOLD_1 = (int)(RANK_REWARD_GOLD_1 * Multiplier);
		mRANK_REWARD_EXP_1 = (int)(RANK_REWARD_EXP_1 * Multiplier);
		mRANK_REWARD_GEMS_2 = (int)(RANK_REWARD_GEMS_2 * Multiplier);
		mRANK_REWARD_GOLD_2 = (int)(RANK_REWARD_GOLD_2 * Multiplier);
		mRANK_REWARD_EXP_2 = (int)(RANK_REWARD_EXP_2 * Multiplier);
		mRANK_REWARD_GEMS_3 = (int)(RANK_REWARD_GEMS_3 * Multiplier);
		mRANK_REWARD_GOLD_3 = (int)(RANK_REWARD_GOLD_3 * Multiplier);
		mRANK_REWARD_EXP_3 = (int)(RANK_REWARD_EXP_3 * Multiplier);
		mRANK_REWARD_GEMS_4_10 = (int)(RANK_REWARD_GEMS_4_10 * Multiplier);
		mRANK_REWARD_GOLD_4_10 = (int)(RANK_REWARD_GOLD_4_10 * Multiplier);
		mRANK_REWARD_EXP_4_10 = (int)(RANK_REWARD_EXP_4_10 * Multiplier);
		mRANK_REWARD_GEMS_11_25 = (int)(RANK_REWARD_GEMS_11_25 * Multiplier);
		mRANK_REWARD_GOLD_11_25 = (int)(RANK_REWARD_GOLD_11_25 * Multiplier);
		mRANK_REWARD_EXP_11_25 = (int)(RANK_REWARD_EXP_11_25 * Multiplier);
		mRANK_REWARD_GEMS_26_50 = (int)(RANK_REWARD_GEMS_26_50 * Multiplier);
		mRANK_REWARD_GOLD_26_50 = (int)(RANK_REWARD_GOLD_26_50 * Multiplier);
		mRANK_REWARD_EXP_26_50 = (int)(RANK_REWARD_EXP_26_50 * Multiplier);
		mRANK_REWARD_GEMS_51_100 = (int)(RANK_REWARD_GEMS_51_100 * Multiplier);
		mRANK_REWARD_GOLD_51_100 = (int)(RANK_REWARD_GOLD_51_100 * Multiplier);
		mRANK_REWARD_EXP_51_100 = (int)(RANK_REWARD_EXP_51_100 * Multiplier);
		mRANK_REWARD_GEMS_101_200 = (int)(RANK_REWARD_GEMS_101_200 * Multiplier);
		mRANK_REWARD_GOLD_101_200 = (int)(RANK_REWARD_GOLD_101_200 * Multiplier);
		mRANK_REWARD_EXP_101_200 = (int)(RANK_REWARD_EXP_101_200 * Multiplier);
		mRANK_REWARD_GEMS_201_500 = (int)(RANK_REWARD_GEMS_201_500 * Multiplier);
		mRANK_REWARD_GOLD_201_500 = (int)(RANK_REWARD_GOLD_201_500 * Multiplier);
		mRANK_REWARD_EXP_201_500 = (int)(RANK_REWARD_EXP_201_500 * Multiplier);
		mRANK_REWARD_GOLD_501_1000 = (int)(RANK_REWARD_GOLD_501_1000 * Multiplier);
		mRANK_REWARD_EXP_501_1000 = (int)(RANK_REWARD_EXP_501_1000 * Multiplier);
		mRANK_REWARD_GOLD_1001_5000 = (int)(RANK_REWARD_GOLD_1001_5000 * Multiplier);
		mRANK_REWARD_EXP_1001_5000 = (int)(RANK_REWARD_EXP_1001_5000 * Multiplier);
		mRANK_REWARD_GOLD_5001_BELLOW = (int)(RANK_REWARD_GOLD_5001_BELLOW * Multiplier);
		mRANK_REWARD_EXP_5001_BELLOW = (int)(RANK_REWARD_EXP_5001_BELLOW * Multiplier);

		// Crusade multiplier: below 6 gives 1, 6 to 10 gives 1.1, 11 to 17 gives 1.15, 18 and up
		// gives 1.2. Each product is truncated by the int cast, e.g. a base of 1000 gold at
		// crusade 8 gives 1100.
		if (PlayerManager.instance.CrusadeReached >= 6 && PlayerManager.instance.CrusadeReached < 11) {
			Multiplier = 1.1f;
		} else if (PlayerManager.instance.CrusadeReached >= 11 && PlayerManager.instance.CrusadeReached < 18) {
			Multiplier = 1.15f;
		} else if (PlayerManager.instance.CrusadeReached >= 18) {
			Multiplier = 1.2f;
		} else {
			Multiplier = 1;
		}

		// The card lord status adds 0.05 to whichever tier applies.
		if (PlayerManager.instance.IsCardLordStatusActive) {
			Multiplier = Multiplier + 0.05f;
		}

		Debug.Log ("MULTIPLIER: " + Multiplier);




		//setup rewards based on CRUSADE multiplier
		mRANK_REWARD_GEMS_1 = (int)(RANK_REWARD_GEMS_1 * Multiplier);
		mRANK_REWARD_GOLD_1 = (int)(RANK_REWARD_GOLD_1 * Multiplier);
		mRANK_REWARD_EXP_1 = (int)(RANK_REWARD_EXP_1 * Multiplier);
		mRANK_REWARD_GEMS_2 = (int)(RANK_REWARD_GEMS_2 * Multiplier);
		mRANK_REWARD_GOLD_2 = (int)(RANK_REWARD_GOLD_2 * Multiplier);
		mRANK_REWARD_EXP_2 = (int)(RANK_REWARD_EXP_2 * Multiplier);
		mRANK_REWARD_GEMS_3 = (int)(RANK_REWARD_GEMS_3 * Multiplier);
		mRANK_REWARD_GOLD_3 = (int)(RANK_REWARD_GOLD_3 * Multiplier);
		mRANK_REWARD_EXP_3 = (int)(RANK_REWARD_EXP_3 * Multiplier);
		mRANK_REWARD_GEMS_4_10 = (int)(RANK_REWARD_GEMS_4_10 * Multiplier);
		mRANK_REWARD_GOLD_4_10 = (int)(RANK_REWARD_GOLD_4_10 * Multiplier);
		mRANK_REWARD_EXP_4_10 = (int)(RANK_REWARD_EXP_4_10 * Multiplier);
		mRANK_REWARD_GEMS_11_25 = (int)(RANK_REWARD_GEMS_11_25 * Multiplier);
		mRANK_REWARD_GOLD_11_25 = (int)(RANK_REWARD_GOLD_11_25 * Multiplier);
		mRANK_REWARD_EXP_11_25 = (int)(RANK_REWARD_EXP_11_25 * Multiplier);
		mRANK_REWARD_GEMS_26_50 = (int)(RANK_REWARD_GEMS_26_50 * Multiplier);
		mRANK_REWARD_GOLD_26_50 = (int)(RANK_REWARD_GOLD_26_50 * Multiplier);
		mRANK_REWARD_EXP_26_50 = (int)(RANK_REWARD_EXP_26_50 * Multiplier);
		mRANK_REWARD_GEMS_51_100 = (int)(RANK_REWARD_GEMS_51_100 * Multiplier);
		mRANK_REWARD_GOLD_51_100 = (int)(RANK_REWARD_GOLD_51_100 * Multiplier);
		mRANK_REWARD_EXP_51_100 = (int)(RANK_REWARD_EXP_51_100 * Multiplier);
		mRANK_REWARD_GEMS_101_200 = (int)(RANK_REWARD_GEMS_101_200 * Multiplier);
		mRANK_REWARD_GOLD_101_200 = (int)(RANK_REWARD_GOLD_101_200 * Multiplier);
		mRANK_REWARD_EXP_101_200 = (int)(RANK_REWARD_EXP_101_200 * Multiplier);
		mRANK_REWARD_GEMS_201_500 = (int)(RANK_REWARD_GEMS_201_500 * Multiplier);
		mRANK_REWARD_GOLD_201_500 = (int)(RANK_REWARD_GOLD_201_500 * Multiplier);
		mRANK_REWARD_EXP_201_500 = (int)(RANK_REWARD_EXP_201_500 * Multiplier);
		mRANK_REWARD_GOLD_501_1000 = (int)(RANK_REWARD_GOLD_501_1000 * Multiplier);
		mRANK_REWARD_EXP_501_1000 = (int)(RANK_REWARD_EXP_501_1000 * Multiplier);
		mRANK_REWARD_GOLD_1001_5000 = (int)(RANK_REWARD_GOLD_1001_5000 * Multiplier);
		mRANK_REWARD_EXP_1001_5000 = (int)(RANK_REWARD_EXP_1001_5000 * Multiplier);
		mRANK_REWARD_GOLD_5001_BELLOW = (int)(RANK_REWARD_GOLD_5001_BELLOW * Multiplier);
		mRANK_REWARD_EXP_5001_BELLOW = (int)(RANK_REWARD_EXP_5001_BELLOW * Multiplier);



	}


	public void ReloadLeaderboard ()
	{
		PlayfabManager.instance.LoadLeaderboard ();
	}

	/// <summary>
	/// Starts an arena battle: it charges the possible valor loss up front, then hands the
	/// opponent's deck and paragon level to the battle.
	/// </summary>
	public void ChalllengePlayerClicked ()
	{
		// Clamps the loss so valor stops at zero, e.g. valor 3 with a loss of -5 makes the loss
		// -3; this clamped value is also what GiveReward later refunds and shows.
		if (PlayerManager.instance.Valor + Valor_Loss_Amount < 0) {
			Valor_Loss_Amount = PlayerManager.instance.Valor * (-1);
		}
		// The loss is charged before the fight, so quitting the battle does not avoid it; ArenaTry
		// keeps repeat calls from charging again.
		if (ArenaTry == false) {
			Debug.Log ("Odebiram Valor");
			PlayerManager.instance.Valor += Valor_Loss_Amount;
			ArenaTry = true;
		}
	
		// A new list, so later changes to OponentDeck do not alter the battle's deck.
		PlayerManager.instance.EnemyCards_Deck = new List<int> (OponentDeck);
		// Set before StartNewBattle so the new battle can read it.
		GameManager.instance.EnemyParagonLevel = (int)this.oponent_ParagonLevel;
		GameManager.instance.StartNewBattle ();
	}

	/// <summary>
	/// Called after a battle. A loss changes nothing more, because the valor loss was already taken
	/// in ChalllengePlayerClicked; the amount is only shown.
	/// </summary>
	public void GiveReward (bool PlayerWon)
	{

		if (PlayerWon) {
			// Gives back the charged loss and adds the win, e.g. a loss of -1 and a win of 12 add
			// 13, for a net gain of 12.
			PlayerManager.instance.Valor += (Valor_Win_Amount + Valor_Loss_Amount * -1);
			PlayerManager.instance.AddGold (Gold_Win_Amount);
			PlayerManager.instance.Exp += Exp_Win_Amount;
			GUIManager.instance.AddEffect (0, 0, 0, 0, Gold_Win_Amount, (int)this.exp_Win_Amount, Valor_Win_Amount, 0, CardManager.ALL_CARDS.NONE);
			GUIManager.instance.ShowRewards ();
		} else {
			Debug.Log ("Prohrá jsem Valoru : " + Valor_Loss_Amount);
			GUIManager.instance.AddEffect (0, 0, 0, 0, 0, 0, Valor_Loss_Amount, 0, CardManager.ALL_CARDS.NONE);
			GUIManager.instance.ShowRewards ();
		}
		// The leaderboard is requested again so the new valor shows in the ranking.
		PlayfabManager.instance.LoadLeaderboard ();
		


	}

	/// <summary>
	/// The button is disabled after a claim, and its text turns grey and reads "Claimed".
	/// </summary>
	public void RefreshClaimRewardButton ()
	{
		ClaimRewardButton.interactable = !Already_Reward_Claimed;

		if (Already_Reward_Claimed) {
			ClaimText.text = "Claimed";
			ClaimText.color = Color.gray;
		} else {
			ClaimText.text = "Claim!";
			ClaimText.color = Color.yellow;
		}
	}


	/// <summary>
	/// Pays the reward for the current rank once; the flag is set before paying, so the setter
	/// saves it and refreshes the button first.
	/// </summary>
	public void ClaimRankRewad ()
	{
		// A rank of 0 or less, such as before the rank has loaded, pays nothing and leaves the
		// flag unset.
		if (!Already_Reward_Claimed && MyRank > 0) {
			Already_Reward_Claimed = true;
			if (MyRank == 1) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_1);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_1);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_1;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_1, 0, 0, 0, mRANK_REWARD_GOLD_1, mRANK_REWARD_EXP_1, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank == 2) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_2);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_2);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_2;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_2, 0, 0, 0, mRANK_REWARD_GOLD_2, mRANK_REWARD_EXP_2, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank == 3) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_3);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_3);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_3;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_3, 0, 0, 0, mRANK_REWARD_GOLD_3, mRANK_REWARD_EXP_3, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			}  else if (MyRank >= 4 && MyRank <= 10) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_4_10);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_4_10);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_4_10;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_4_10, 0, 0, 0, mRANK_REWARD_GOLD_4_10, mRANK_REWARD_EXP_4_10, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 11 && MyRank <= 25) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_11_25);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_11_25);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_11_25;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_11_25, 0, 0, 0, mRANK_REWARD_GOLD_11_25, mRANK_REWARD_EXP_11_25, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			}  else if (MyRank >= 26 && MyRank <= 50) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_26_50);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_26_50);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_26_50;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_26_50, 0, 0, 0, mRANK_REWARD_GOLD_26_50, mRANK_REWARD_EXP_26_50, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 51 && MyRank <= 100) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_51_100);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_51_100);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_51_100;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_51_100, 0, 0, 0, mRANK_REWARD_GOLD_51_100, mRANK_REWARD_EXP_51_100, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 101 && MyRank <= 200) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_101_200);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_101_200);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_101_200;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_101_200, 0, 0, 0, mRANK_REWARD_GOLD_101_200, mRANK_REWARD_EXP_101_200, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 201 && MyRank <= 500) {
				PlayerManager.instance.AddGems (mRANK_REWARD_GEMS_201_500);
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_201_500);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_201_500;
				GUIManager.instance.AddEffect (mRANK_REWARD_GEMS_201_500, 0, 0, 0, mRANK_REWARD_GOLD_201_500, mRANK_REWARD_EXP_201_500, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 501 && MyRank <= 1000) {
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_501_1000);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_501_1000;
				GUIManager.instance.AddEffect (0, 0, 0, 0, mRANK_REWARD_GOLD_501_1000, mRANK_REWARD_EXP_501_1000, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 1001 && MyRank <= 5000) {
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_1001_5000);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_1001_5000;
				GUIManager.instance.AddEffect (0, 0, 0, 0, mRANK_REWARD_GOLD_1001_5000, mRANK_REWARD_EXP_1001_5000, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			} else if (MyRank >= 5001) {
				PlayerManager.instance.AddGold (mRANK_REWARD_GOLD_5001_BELLOW);
				PlayerManager.instance.Exp += mRANK_REWARD_EXP_5001_BELLOW;
				GUIManager.instance.AddEffect (0, 0, 0, 0, mRANK_REWARD_GOLD_5001_BELLOW, mRANK_REWARD_EXP_5001_BELLOW, 0, 0, CardManager.ALL_CARDS.NONE);
				GUIManager.instance.ShowRewards ();
			}
		}
		RefreshClaimRewardButton ();
	}

	/// <summary>
	/// Called once MyRank is known: it shows the rank and the scaled reward for that rank band, so
	/// SetupRewards must have run first or every amount reads 0.
	/// </summary>
	public void MyRankLoaded ()
	{
		Debug.Log ("Jsem tady v ARENE a nastavuju ty udaje ********" + MyRank.ToString ());
		Rank_Title_UI.text = MyRank.ToString ();
		MyEntry.Rank.text = MyRank.ToString ();
		// The bands match ClaimRankRewad; "N0" adds group separators for the current culture, e.g.
		// 12345 shows as "12,345" in English.
		if (MyRank == 1) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_1.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_1.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_1.ToString ("N0");
			RankSpread_text.text = "(The Card Lord)";
		} else if (MyRank == 2) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_2.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_2.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_2.ToString ("N0");
			RankSpread_text.text = "(Rank 2)";
		} else if (MyRank == 3) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_3.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_3.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_3.ToString ("N0");
			RankSpread_text.text = "(Rank 3)";
		} else if (MyRank >= 4 && MyRank <= 10) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_4_10.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_4_10.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_4_10.ToString ("N0");
			RankSpread_text.text = "(Rank 4-10)";
		} else if (MyRank >= 11 && MyRank <= 25) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_11_25.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_11_25.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_11_25.ToString ("N0");
			RankSpread_text.text = "(Rank 11-25)";
		}  else if (MyRank >= 26 && MyRank <= 50) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_26_50.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_26_50.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_26_50.ToString ("N0");
			RankSpread_text.text = "(Rank 26-50)";
		} else if (MyRank >= 51 && MyRank <= 100) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_51_100.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_51_100.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_51_100.ToString ("N0");
			RankSpread_text.text = "(Rank 51-100)";
		} else if (MyRank >= 101 && MyRank <= 200) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_101_200.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_101_200.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_101_200.ToString ("N0");
			RankSpread_text.text = "(Rank 101-200)";
		} else if (MyRank >= 201 && MyRank <= 500) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_201_500.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_201_500.ToString ("N0");
			RankReward_Gems_Text.text = mRANK_REWARD_GEMS_201_500.ToString ("N0");
			RankSpread_text.text = "(Rank 201-500)";
		} else if (MyRank >= 501 && MyRank <= 1000) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_501_1000.ToString ("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_501_1000.ToString ("N0");
			// The ranks from 501 down have no gem reward, so a fixed "0" is shown.
			RankReward_Gems_Text.text = "0";
			RankSpread_text.text = "(Rank 501-1000)";
		} else if (MyRank >= 1001 && MyRank <= 5000) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_1001_5000.ToString("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_1001_5000.ToString("N0");
			RankReward_Gems_Text.text = "0";
			RankSpread_text.text = "(Rank 1001-5000)";
		} else if (MyRank >= 5001) {
			RankReward_Exp_Text.text = mRANK_REWARD_EXP_5001_BELLOW.ToString("N0");
			RankReward_Gold_Text.text = mRANK_REWARD_GOLD_5001_BELLOW.ToString("N0");
			RankReward_Gems_Text.text = "0";
			RankSpread_text.text = "(Rank bellow 5000)";
		}
	}

	/// <summary>
	/// Shows the main-menu arena button only while PlayerManager reports the arena as enabled.
	/// </summary>
	public void SetupArenaEnabled ()
	{
		ArenaButtonOnMM.gameObject.SetActive (PlayerManager.instance.IsArenaEnabled);
	}

	/// <summary>
	/// Stores the selected leaderboard player, asks PlayfabManager for that player's deck and shows
	/// the name right away; LoadupArenaPlayerDeckFromStrings shows the deck.
	/// </summary>
	public void ArenaPlayerSelected (string PlayerID, string PlayerName)
	{
		ArenaPlayer_Selected_PlayerID = PlayerID;
		PlayfabManager.instance.GetArenaPlayerDeck (PlayerID);
		ArenaPlayer_Selected_Name_Text.text = PlayerName;
	}

	/// <summary>
	/// Parses the raw string stored by the ArenaPlayer_Deck_string setter, in the same way as the
	/// opponent loader.
	/// </summary>
	public void LoadupArenaPlayerDeckFromStrings ()
	{
		ArenaPlayerDeck.Clear ();
		// Empty and non-number pieces are skipped, so a trailing ";" adds no card.
		string[] RawCards = arenaPlayer_Deck_string.Split (';');

		foreach (string card in RawCards) {
			int cardId;
			if (card != string.Empty && int.TryParse (card, out cardId)) {
				ArenaPlayerDeck.Add (cardId);
			}
		}
		int ArenaPlayer_UIcard_index = 0;
		foreach (Card card_UI in ArenaPlayerCards_UI) {
			card_UI.MyGO.SetActive (false);
		}
		// Fills widgets in deck order and stops when they run out; the widgets were all hidden
		// first so an earlier, longer deck leaves none behind.
		foreach (int card in ArenaPlayerDeck) {
			if (ArenaPlayer_UIcard_index >= ArenaPlayerCards_UI.Count) {
				break;
			}
			ArenaPlayerCards_UI [ArenaPlayer_UIcard_index].Card_ID_by_INT = card;
			ArenaPlayerCards_UI [ArenaPlayer_UIcard_index].MyGO.SetActive (true);
			ArenaPlayer_UIcard_index++;
		}

		// The info panel opens only after the widgets are filled.
		ArenaPlayerInfo.SetActive (true);

	}

}
