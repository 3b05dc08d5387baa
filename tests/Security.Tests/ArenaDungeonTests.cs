/*
 * Plays the arena and dungeon screens through console clicks and direct field changes on the
 * managers, then checks the shown texts, the player's balances and what a later start reads back.
 * The helpers build the shared setups: a strong four-card deck saved through PlayFab, two players
 * on the arena ladder, and a snapshot of the dungeon's ten prize totals for before-and-after
 * comparison. The balances asserted below imply that a fresh player starts with 1000 gold and 50
 * gems.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Google2u;
using PlayFab;
using PlayFab.ClientModels;
using Xunit;

public class ArenaDungeonTests : SceneTest
{
	/// <summary>
	/// Looked up on each use rather than cached, so after Start these properties reach the new
	/// scene's managers.
	/// </summary>
	PlayerManager Player { get { return Find<PlayerManager>(); } }
	ArenaManager Arena { get { return Find<ArenaManager>(); } }
	DungeonManager Dungeon { get { return Find<DungeonManager>(); } }

	// Four Epoch Lords (card ids 116-119): a deck that beats the default deck and low dungeon floors.
	void GiveStrongDeck()
	{
		Player.PlayerCards_Deck = new List<int> { 116, 117, 118, 119 };
		// Saved through PlayFab and not only set locally, so the ladder row and the opponent view
		// read this deck back after the wait.
		PlayfabManager.instance.SaveCards();
		Run("wait 1");
	}

	// Player-1 (5 valor, so first) and then player-2 (0 valor) open the arena and so stand on its ladder; player-2
	// plays on. Returns player-1's id.
	string TwoOnLadder()
	{
		// Set before the arena opens, so player-1's entry sorts above player-2's entry, which has
		// 0 valor.
		Player.Valor = 5;
		Run("click ArenaManager SetupArenaScreen", "wait 1");
		string first = PlayfabManager.instance.PlayfabID;
		Start("player-2");
		Run("click ArenaManager SetupArenaScreen", "wait 1");
		return first;
	}

	int[] DungeonTotals()
	{
		var d = Dungeon;
		// The fixed order makes two snapshots comparable; Sum() over all ten tells whether the
		// dungeon holds any prize at all.
		return new int[] { d.Gold_Total, d.XP_Total, d.Dust_Total, d.Gems_Total, d.Ticket_Total, d.Common_Total, d.Uncommon_Total, d.Rare_Total, d.Epic_Total, d.Legendary_Total };
	}

	[Fact]
	public void OpeningTheArenaShowsTheLadderWithBothPlayers()
	{
		string first = TwoOnLadder();
		string shown = Run("click ArenaManager ReloadLeaderboard", "wait 1", "show ArenaManager");
		// Exactly two ladder rows, one per player. The current device, player-2, is rank 2, which
		// picks the rank-2 title and its gem reward of 100 / 2 = 50.
		Assert.Equal(2, Regex.Matches(shown, @"UI_Content/Ranking_Entry\(Clone\)/Rank:").Count);
		Assert.Contains("Ranking_Entry(Clone)/Name: " + first, shown);
		Assert.Contains("Ranking_Entry(Clone)/Name: " + PlayfabManager.instance.PlayfabID, shown);
		Assert.Contains("MyEntry/Rank: 2", shown);
		Assert.Contains("RankSpread_text: (Rank 2)", shown);
		Assert.Contains("RankReward_Gems_Text: 50", shown);
		Assert.Contains("Attempts_Left_Text: 5/5", shown);
	}

	[Fact]
	public void RankBandsPickTitleRewardAndPayout()
	{
		// Each tuple holds a rank, its expected title and its band from 1 to 12; both ends of each
		// band are checked, for example ranks 10 and 11.
		var bands = new (int rank, string title, int band)[] { (1, "(The Card Lord)", 1), (2, "(Rank 2)", 2), (3, "(Rank 3)", 3), (4, "(Rank 4-10)", 4),
			(10, "(Rank 4-10)", 4), (11, "(Rank 11-25)", 5), (25, "(Rank 11-25)", 5), (26, "(Rank 26-50)", 6), (50, "(Rank 26-50)", 6),
			(51, "(Rank 51-100)", 7), (100, "(Rank 51-100)", 7), (101, "(Rank 101-200)", 8), (200, "(Rank 101-200)", 8), (201, "(Rank 201-500)", 9),
			(500, "(Rank 201-500)", 9), (501, "(Rank 501-1000)", 10), (1000, "(Rank 501-1000)", 10), (1001, "(Rank 1001-5000)", 11),
			(5000, "(Rank 1001-5000)", 11), (5001, "(Rank bellow 5000)", 12) };
		foreach (var b in bands)
		{
			Arena.MyRank = b.rank;
			string shown = Run("click ArenaManager MyRankLoaded", "show ArenaManager");
			Assert.Contains("RankSpread_text: " + b.title, shown);
			// The exp reward is 1000 divided by the band, with separators: band 1 gives 1,000,
			// band 4 gives 250 and band 12 gives 83.
			Assert.Contains("RankReward_Exp_Text: " + (1000 / b.band).ToString("N0"), shown);
			// Gems are 100 / band for bands 1 to 9 and 0 for bands 10 and 11, while band 12 is not
			// checked. For example, rank 26 is band 6, which gives 16 gems.
			if (b.band < 12) Assert.Contains("RankReward_Gems_Text: " + (b.band < 10 ? 100 / b.band : 0), shown);
		}

		// The claim pays the band's amounts: rank 10 25 gems, rank 11 20, from rank 501 on only gold and exp.
		foreach (var (rank, gems, gold) in new[] { (10, 25, 2500), (11, 20, 2000), (501, 0, 1000) })
		{
			// Compared as differences, since each claim adds to the one before; the claimed flag
			// is cleared so the next claim is not refused.
			int gemsBefore = Player.Diamonds, goldBefore = Player.Gold;
			Arena.MyRank = rank;
			Arena.already_Reward_Claimed = false;
			Run("click ArenaManager ClaimRankRewad", "wait 1");
			Assert.Equal(gemsBefore + gems, Player.Diamonds);
			Assert.Equal(goldBefore + gold, Player.Gold);
		}
	}

	[Fact]
	public void RankRewardsGrowWithCrusadeTierAndCardLord()
	{
		Arena.MyRank = 1;
		// At rank 1 the gem reward is 100 at crusade 5, 110 at 6, 115 at 11 and 120 at 18, and 125
		// with Card Lord status on top. Each pass reruns SetupRewards and then MyRankLoaded, so
		// the text shows the changed values.
		foreach (var (crusade, cardLord, gems) in new[] { (5, false, "100"), (6, false, "110"), (11, false, "115"), (18, false, "120"), (18, true, "125") })
		{
			Player.crusadeReached = crusade;
			Player.IsCardLordStatusActive = cardLord;
			Assert.Contains("RankReward_Gems_Text: " + gems, Run("click ArenaManager SetupRewards", "click ArenaManager MyRankLoaded", "show ArenaManager"));
		}
	}

	[Fact]
	public void AttemptTiersFollowCrusadeReached()
	{
		// Maximum attempts are 5 at crusade 3, 6 at 4 and at 15, and 7 at 16. The left count stays
		// 5 because no attempt is spent.
		foreach (var (crusade, max) in new[] { (3, 5), (4, 6), (15, 6), (16, 7) })
		{
			Player.crusadeReached = crusade;
			Assert.Contains("Attempts_Left_Text: 5/" + max, Run("click ArenaManager SetupArenaScreen", "show ArenaManager"));
		}
	}

	[Fact]
	public void FindingAnOpponentUsesAnAttemptThenThirtyGems()
	{
		string first = TwoOnLadder();
		// Player-2 is matched with player-1, the only other ladder entry, and the search costs an
		// attempt (5 down to 4) instead of gems. The opponent's four slots end with row 19 of the
		// card table.
		string shown = Run("click ArenaManager FindEnemyClicked", "wait 1", "show ArenaManager");
		Assert.Contains("Attempts_Left_Text: 4/5", shown);
		Assert.Contains("ArenaManager/Oponent_Canvas", shown);
		Assert.Contains("OponentName_Text: " + first, shown);
		Assert.Contains("OponentRank_Text: 1", shown);
		Assert.Contains("OponentCards_UI3/Name_Text: " + Cards.Instance.Rows[19]._Name, shown);
		Assert.DoesNotContain("OponentCards_UI4", shown);
		Assert.Equal(50, Player.Diamonds);

		// No attempts left: 30 gems; then with 20 gems no search starts.
		Arena.attempts_Left = 0;
		Arena.Oponent_Canvas.SetActive(false);
		Run("click ArenaManager FindEnemyClicked", "wait 1");
		// 50 - 30 = 20 gems, and the opponent panel opens again. The next click, with 20 gems
		// short of 30, changes nothing.
		Assert.Equal(20, Player.Diamonds);
		Assert.True(Arena.Oponent_Canvas.activeSelf);
		Arena.Oponent_Canvas.SetActive(false);
		Run("click ArenaManager FindEnemyClicked", "wait 1");
		Assert.Equal(20, Player.Diamonds);
		Assert.False(Arena.Oponent_Canvas.activeSelf);
	}

	[Fact]
	public void WinningTheChallengePaysValorGoldAndExp()
	{
		TwoOnLadder();
		GiveStrongDeck();
		Run("click ArenaManager FindEnemyClicked", "wait 1");
		// Read after the search and before the fight, once the match has set them, and then
		// compared with the rewards text and the balances.
		int win = Arena.Valor_Win_Amount, gold = Arena.Gold_Win_Amount, exp = Arena.Exp_Win_Amount;
		string shown = Run("click ArenaManager ChalllengePlayerClicked", "wait 1", "show GUIManager/Rewards_Text", "show ArenaManager/UI_Content");
		Assert.Contains("Battle won", shown);
		// Show writes newlines as a backslash and n, so the rewards text is matched with that
		// literal pair between its lines.
		Assert.Contains("+" + gold + " Gold\\n+" + exp + " Exp\\n+" + win + " Valor", shown);
		// Player-2 started with 0 valor, 1000 gold and 0 exp, so each balance equals its start
		// plus the win amount.
		Assert.Equal(win, Player.Valor);
		Assert.Equal(1000 + gold, Player.Gold);
		Assert.Equal(exp, Player.Exp);
		Assert.Contains("Ranking_Entry(Clone)/Valor: " + win, shown);
		Assert.False(Arena.ArenaTry);
	}

	[Fact]
	public void LosingTheChallengeKeepsTheValorTaken()
	{
		TwoOnLadder();
		// An empty deck loses the fight. Valor is set to 20 so the negative loss has something to
		// take from, and gold stays at 1000.
		Player.PlayerCards_Deck.Clear();
		Player.Valor = 20;
		Run("click ArenaManager FindEnemyClicked", "wait 1");
		int loss = Arena.Valor_Loss_Amount;
		Assert.True(loss < 0);
		string shown = Run("click ArenaManager ChalllengePlayerClicked", "wait 1", "show GUIManager/Rewards_Text");
		Assert.Contains("Battle lost", shown);
		Assert.Contains("Rewards_Text: " + loss + " Valor", shown);
		Assert.Equal(20 + loss, Player.Valor);
		Assert.Equal(1000, Player.Gold);
	}

	[Fact]
	public void RankRewardIsClaimedOnce()
	{
		Run("click ArenaManager SetupArenaScreen", "wait 1");
		// A lone player on the ladder is rank 1; the claim adds 100 gems (50 to 150) and 10000
		// gold (1000 to 11000).
		Assert.Equal(1, Arena.MyRank);
		Assert.Contains("ClaimText: Claimed", Run("click ArenaManager ClaimRankRewad", "wait 1", "show ArenaManager"));
		Assert.Equal(150, Player.Diamonds);
		Assert.Equal(11000, Player.Gold);
		Run("click ArenaManager ClaimRankRewad", "wait 1");
		Assert.Equal(150, Player.Diamonds);

		// The flag is saved: another start refuses too.
		Start("player-1");
		Assert.Contains("ClaimText: Claimed", Run("click ArenaManager SetupArenaScreen", "wait 1", "click ArenaManager ClaimRankRewad", "wait 1", "show ArenaManager"));
		Assert.Equal(150, Player.Diamonds);
	}

	[Fact]
	public void ClickingALadderRowShowsThatPlayersDeck()
	{
		GiveStrongDeck();
		string first = TwoOnLadder();
		// The click goes to the first cloned row in hierarchy order, which is player-1's rank-1
		// row.
		string shown = Run("click ArenaManager ReloadLeaderboard", "wait 1", "click ArenaManager/UI_Content/Ranking_Entry(Clone) PlayerButtonClicked", "wait 1", "show ArenaManager");
		Assert.Contains("ArenaManager/ArenaPlayerInfo", shown);
		Assert.Contains("ArenaPlayer_Selected_Name_Text: " + first, shown);
		Assert.Contains("ArenaPlayer_Selected_Level_Text: 1", shown);
		// Slot 3 holds card 119, the last card of the strong deck, which was saved before player-1
		// opened the arena.
		Assert.Contains("ArenaPlayerCards_UI3/Name_Text: " + Cards.Instance.Rows[119]._Name, shown);
		Assert.DoesNotContain("ArenaPlayerCards_UI4", shown);
	}

	[Fact]
	public void ArenaButtonFollowsArenaEnabled()
	{
		Run("click ArenaManager SetupArenaEnabled");
		Assert.True(Arena.ArenaButtonOnMM.activeSelf);
		Player.IsArenaEnabled = false;
		Run("click ArenaManager SetupArenaEnabled");
		Assert.False(Arena.ArenaButtonOnMM.activeSelf);
	}

	[Fact]
	public void DungeonEntersFreeThenForGemsRefusedWithoutEnough()
	{
		Run("click DungeonManager DungeonButtonClicked");
		Assert.True(Dungeon.UI_DungeonCanvas.activeSelf);
		Assert.False(Dungeon.UI_MMCanvas.activeSelf);
		Assert.False(Dungeon.ReallyEnter_Gems.activeSelf);

		// With the free entry used up, entering costs gems: 50 - 20 = 30. Paying also sets
		// IsDungeonForFree back to true.
		Player.IsDungeonForFree = false;
		Dungeon.UI_DungeonCanvas.SetActive(false);
		Run("click DungeonManager DungeonButtonClicked");
		Assert.True(Dungeon.ReallyEnter_Gems.activeSelf);
		Assert.True(Dungeon.ReallyEnter_Button.interactable);
		Run("click DungeonManager DungeonButtonReallyEnter_Gems", "wait 1");
		Assert.Equal(30, Player.Diamonds);
		Assert.True(Dungeon.UI_DungeonCanvas.activeSelf);
		Assert.True(Player.IsDungeonForFree);

		// 15 gems are short of the fee of 20.
		Player.SubGems(15);
		Player.IsDungeonForFree = false;
		Dungeon.UI_DungeonCanvas.SetActive(false);
		Run("wait 1", "click DungeonManager DungeonButtonClicked");
		// With 15 gems the confirm button is not interactable, and clicking it anyway neither
		// charges gems nor opens the dungeon.
		Assert.False(Dungeon.ReallyEnter_Button.interactable);
		Run("click DungeonManager DungeonButtonReallyEnter_Gems", "wait 1");
		Assert.Equal(15, Player.Diamonds);
		Assert.False(Dungeon.UI_DungeonCanvas.activeSelf);
	}

	[Fact]
	public void ExploringSpendsMeatAddsPrizesAndIsKept()
	{
		Run("click DungeonManager DungeonButtonClicked");
		int meat = Player.Meat;
		// Three floors at 2 meat each, 6 in all.
		string shown = Run("click DungeonManager AlotNewReward", "click DungeonManager AlotNewReward", "click DungeonManager AlotNewReward", "wait 1", "show DungeonManager");
		Assert.Equal(meat - 6, Player.Meat);
		Assert.Contains("DungeonFloor_Text: 3", shown);
		Assert.Contains("MinionCount_Text: (" + Dungeon.Minions.Count + ")", shown);
		// Three floors must yield at least one prize or minion.
		Assert.True(DungeonTotals().Sum() + Dungeon.Minions.Count > 0);
		int[] totals = DungeonTotals();
		List<int> minions = new List<int>(Dungeon.Minions);

		// Too little meat: no floor.
		Player.Meat = 1;
		Assert.Contains("DungeonFloor_Text: 3", Run("click DungeonManager AlotNewReward", "show DungeonManager"));

		// The next start reads the dungeon back.
		Start("player-1");
		Run("click DungeonManager DungeonButtonClicked");
		Assert.Equal(totals, DungeonTotals());
		Assert.Equal(minions, Dungeon.Minions);
	}

	[Fact]
	public void BeatingTheMinionsPaysTheTreasure()
	{
		GiveStrongDeck();
		Run("click DungeonManager DungeonButtonClicked", "click DungeonManager AlotNewReward", "click DungeonManager AlotNewReward", "click DungeonManager AlotNewReward", "wait 1");
		int gold = Player.Gold + Dungeon.Gold_Total;
		int cards = Player.PlayerCards_All.Count + Dungeon.Common_Total + Dungeon.Uncommon_Total + Dungeon.Rare_Total + Dungeon.Epic_Total + Dungeon.Legendary_Total;
		// When no minion was rolled, the expected enemy deck is the single card 33.
		List<int> minions = Dungeon.Minions.Count > 0 ? new List<int>(Dungeon.Minions) : new List<int> { 33 };
		// Winning moves the gold and every rolled card into the player's holdings, empties the
		// dungeon and uses up the free entry.
		string shown = Run("click DungeonManager EnterDungeon", "wait 1", "show GUIManager/Rewards_Text");
		Assert.Contains("Battle won", shown);
		Assert.Equal(minions, Player.EnemyCards_Deck);
		Assert.Equal(gold, Player.Gold);
		Assert.Equal(cards, Player.PlayerCards_All.Count);
		Assert.Equal(0, DungeonTotals().Sum());
		Assert.Empty(Dungeon.Minions);
		Assert.False(Player.IsDungeonForFree);
		Assert.True(Find<GUIManager>().Rewards_GO.activeSelf);
	}

	[Fact]
	public void NewDayResetsDungeonAndArenaDay()
	{
		// Crusade 16 puts the maximum attempts at 7, which is the count the new day must restore.
		Player.CrusadeReached = 16;
		Run("click DungeonManager DungeonButtonClicked", "click DungeonManager AlotNewReward", "click DungeonManager AlotNewReward", "wait 1");
		Player.IsDungeonForFree = false;
		Arena.Attempts_Left = 0;
		Arena.Already_Reward_Claimed = true;
		// After EndTheDay, the next start must find the dungeon emptied, the free entry back,
		// attempts at 7 and the claim flag cleared.
		EndTheDay();
		Start("player-1");
		Assert.Equal(0, DungeonTotals().Sum());
		Assert.Empty(Dungeon.Minions);
		Assert.True(Player.IsDungeonForFree);
		Assert.Equal(7, Arena.Attempts_Left);
		Assert.False(Arena.Already_Reward_Claimed);

		// Saved so: the start after still shows it.
		Start("player-1");
		Assert.Equal(0, DungeonTotals().Sum());
		Assert.Equal(7, Arena.Attempts_Left);
	}

	[Fact]
	public void PrizeWeightsPerSet()
	{
		// PrizePool is private, so it is read by reflection; the same list object is cleared and
		// refilled further down.
		var pool = (IList)typeof(DungeonManager).GetField("PrizePool", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dungeon);
		var weights = new Dictionary<DungeonManager.DUNGEON_REWARD, int> {
			{ DungeonManager.DUNGEON_REWARD.JACKPOT2X, 3 }, { DungeonManager.DUNGEON_REWARD.GEMS, 30 }, { DungeonManager.DUNGEON_REWARD.GOLD, 250 },
			{ DungeonManager.DUNGEON_REWARD.XP, 100 }, { DungeonManager.DUNGEON_REWARD.DUST, 80 }, { DungeonManager.DUNGEON_REWARD.TICKET, 50 },
			{ DungeonManager.DUNGEON_REWARD.COMMON, 60 }, { DungeonManager.DUNGEON_REWARD.UNCOMMON, 150 }, { DungeonManager.DUNGEON_REWARD.RARE, 40 },
			{ DungeonManager.DUNGEON_REWARD.MINION, 450 } };
		// Counting each reward value must reproduce the weight table exactly. One set holds
		// 3+30+250+100+80+50+60+150+40+450 = 1213 entries.
		var counts = pool.Cast<DungeonManager.DUNGEON_REWARD>().GroupBy(r => r).ToDictionary(g => g.Key, g => g.Count());
		Assert.Equal(weights, counts);

		// From level 16 a set also holds 25 epic and 4 legendary.
		Player.level = 16;
		Run("click DungeonManager DungeonButtonClicked");
		weights.Add(DungeonManager.DUNGEON_REWARD.EPIC, 25);
		weights.Add(DungeonManager.DUNGEON_REWARD.LEGENDARY, 4);
		// Skipping the first set's 1213 entries leaves only the set added when the dungeon opens
		// at level 16, which also includes epic and legendary.
		counts = pool.Cast<DungeonManager.DUNGEON_REWARD>().Skip(1213).GroupBy(r => r).ToDictionary(g => g.Key, g => g.Count());
		Assert.Equal(weights, counts);

		// A card roll reaches its maximum: 30 common rolls of 1 to 2 cards give more than 30 cards.
		pool.Clear();
		pool.Add(DungeonManager.DUNGEON_REWARD.COMMON);
		Player.Meat = 60;
		// With COMMON as the only pool entry and 60 meat paying for 30 floors at 2 each, every
		// floor adds 1 or 2 commons. A total above 30 shows that some roll gave 2.
		Run(Enumerable.Repeat("click DungeonManager AlotNewReward", 30).ToArray());
		Assert.InRange((int)Dungeon.Common_Total, 31, 60);
	}
}
