/*
 * Drives the reward screens through console commands on a freshly built scene, then checks
 * balances on the player manager. Each test either clicks a button by object path and method name
 * or grants currency through Give, and waits a second so the results land before asserting.
 * Several tests call Start again with the same device to check that a claim survives a restart on
 * the same stored state, and one first ends the game day. Console text returned by Run is the main
 * check for refusals and state-machine events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google2u;
using UnityEngine;
using Xunit;

// The reward screens of a new player: shards, primal summons, daily tasks, sign-up, spin, souvenirs, ads, gems.
public class RewardTests : SceneTest
{
	/// <summary>
	/// Object path of the reward text; "show" on it prints the lines queued by the last reward.
	/// </summary>
	const string Rewards = "GUIManager/Rewards_Text";

	/// <summary>
	/// Looked up on every access rather than kept in a field, so assertions made after Start read
	/// whatever instance is current then.
	/// </summary>
	PlayerManager Pm { get { return PlayerManager.instance; } }

	/// <summary>
	/// Adds one more second of the loop after the base constructor's start, before each test body
	/// runs.
	/// </summary>
	public RewardTests() { Run("wait 1"); }

	// Balances through the server, as a reward would bring them.
	void Give(Action<PlayerManager> add) { add(Pm); Run("wait 1"); }

	[Fact]
	public void ShardSummonRefusedWithTooFewShardsThenGivesTheCard()
	{
		// Opens the info panel for the level-0 Berserker, which must report rare rarity, before
		// any summon.
		Assert.Contains("ShardInfo_Shard/Rarity_Text: RARE", Run("click ShardManager ShowShardInfo true BERSERKER_LVL_0", "show ShardManager"));
		// 19 rare shards is one short: dust goes from the new player's 100 to 200, but the summon
		// must refuse and leave both balances and the card count unchanged.
		Give(p => { p.AddDust(100); p.AddRareShards(19); });
		int cards = Pm.PlayerCards_All.Count;
		Assert.DoesNotContain("EvolutionCanceled", Run("click ShardManager SummonClicked", "wait 1"));
		Assert.Equal(new[] { 200, 19 }, new[] { Pm.Dust, Pm.ShardRare });
		Assert.Equal(cards, Pm.PlayerCards_All.Count);

		// The twentieth shard lets the summon pass; it takes 150 dust and all 20 shards (200 → 50,
		// 20 → 0), appends the card and closes the info panel.
		Give(p => p.AddRareShards(1));
		Assert.Contains("[fsm] Evolution_Flow: EvolutionCanceled", Run("click ShardManager SummonClicked", "wait 1"));
		Assert.Contains(Rewards + ": Card: Berserker (BERSERKER_LVL_0)", Run("show " + Rewards));
		Assert.Equal(new[] { 50, 0 }, new[] { Pm.Dust, Pm.ShardRare });
		Assert.Equal((int)CardManager.ALL_CARDS.BERSERKER_LVL_0, Pm.PlayerCards_All.Last());
		Assert.False(Find<ShardManager>().ShardInfo_GO.activeSelf);
		// After a restart on the same stored state the card must still be listed last, so it was
		// stored and not only held in the scene.
		Start("player-1");
		Assert.Equal((int)CardManager.ALL_CARDS.BERSERKER_LVL_0, Pm.PlayerCards_All.Last());
	}

	[Fact]
	public void PrimalSummonsTakeFourTiersAndGiveTheirCard()
	{
		int cards = Pm.PlayerCards_All.Count;
		// These totals are exactly what the three primal summons take together, since every tier
		// must read zero afterwards.
		Give(p => { p.AddMythicalShards(85); p.AddLegendaryShards(475); p.AddEpicShards(1680); p.AddRareShards(6020); });
		Assert.Contains("Card: Phoenix (PHOENIX_LVL_0)", Run("click ShardManager SummonPhoenixClicked", "show " + Rewards));
		Assert.Contains("Card: Hephaistos (HEPHAISTOS_LVL_0)", Run("click ShardManager SummonHephaistosClicked", "show " + Rewards));
		Assert.Contains("Card: Golden Dragon (GOLDEN_DRAGON_LVL_0)", Run("click ShardManager SummonGoldenDragonClicked", "wait 1", "show " + Rewards));
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Pm.ShardMythical, Pm.ShardLegendary, Pm.ShardEpic, Pm.ShardRare });

		// With only 399 epic shards the Phoenix summon is refused: mythical shards stay at 25 and
		// the card count stays three above where it began.
		Give(p => { p.AddMythicalShards(25); p.AddLegendaryShards(100); p.AddEpicShards(399); p.AddRareShards(1600); });
		Run("click ShardManager SummonPhoenixClicked", "wait 1");
		Assert.Equal(25, Pm.ShardMythical);
		Assert.Equal(cards + 3, Pm.PlayerCards_All.Count);
	}

	[Fact]
	public void DailyTaskClaimedOnceWhenFull()
	{
		const string Row = "GUIManager/DailyTasks/DailyTasks0";
		// Setting progress to 3 directly fills the first task, and UpdateDailyTasksProgress must
		// then show its claim button.
		Pm.DailyTaskProgress_CollectTribute = 3;
		Assert.Contains(Row + "/Claim_Button", Run("click GUIManager UpdateDailyTasksProgress", "show " + Row));
		// The claim pays 50 experience and one ticket shard and marks the task unavailable; a
		// second click must not pay, so experience stays 50.
		Assert.Contains(Rewards + ": +50 Exp", Run("click " + Row + " ClaimButtonClicked", "show " + Rewards));
		Assert.Equal(new[] { 50, 1 }, new[] { Pm.Exp, Pm.TicketShards });
		Assert.False(Pm.DailyTaskAvailable_CollectTribute);
		Assert.Contains(Row + "/TaskDone_Image", Run("show " + Row));
		Run("click " + Row + " ClaimButtonClicked");
		Assert.Equal(50, Pm.Exp);

		// Another start the same day: the claimed task stays done, the others stay open.
		Start("player-1");
		Assert.Contains(Row + "/TaskDone_Image", Run("wait 1", "show " + Row));
		// The second task still shows no progress out of five.
		Assert.Contains("DailyTasks1/Progress_Text: 0/5", Run("show GUIManager/DailyTasks"));
	}

	[Fact]
	public void SignUpDayCollectedOnceAndKeptOverRestarts()
	{
		// A new player's first day opens day 2 of the calendar (Signup_Day 1); day 2 pays 200 gems.
		const string Days = "GUIManager/SignUpButtons/SignUpButtons";
		int gems = Pm.Diamonds;
		// The button suffix is the Signup_Day index, as the last asserts show, so button 2 is not
		// the current day and this click must pay nothing.
		Run("click " + Days + "2 ButtonSignUpClicked", "wait 1");
		Assert.Equal(gems, Pm.Diamonds);
		// Another start the same day still offers the day.
		Start("player-1");
		// The current day's button, index 1, pays 200 gems and shows its done mark; clicking it
		// after the next restart leaves the balance at gems + 200.
		Assert.Contains(Rewards + ": +200 Gems", Run("click " + Days + "1 ButtonSignUpClicked", "wait 1", "show " + Rewards));
		Assert.Equal(gems + 200, Pm.Diamonds);
		Assert.Contains(Days + "1/Ok_Image", Run("show " + Days + "1"));
		Start("player-1");
		Run("click " + Days + "1 ButtonSignUpClicked", "wait 1");
		Assert.Equal(gems + 200, Pm.Diamonds);
		// The next game day offers day 3.
		EndTheDay();
		Start("player-1");
		// Only the new day's button is interactable; the previous one is closed.
		Assert.Equal(2, Pm.Signup_Day);
		Assert.True(GUIManager.instance.SignUpButtons[2].Button.interactable);
		Assert.False(GUIManager.instance.SignUpButtons[1].Button.interactable);
	}

	[Fact]
	public void SpinPaysOnePrizeOncePerDay()
	{
		var gui = GUIManager.instance;
		// The wheel holds eight prizes, one for each alternative in the pattern below.
		Assert.Equal(8, gui.SpinPrizeIDs.Count);
		Run("click GUIManager SpinClicked", "wait 1");
		string won = gui.Rewards_Text.text;
		Assert.Matches(@"^(\+1000 Gold|Card: Skeleton \(SKELETON_LVL_1\)|\+10 (Dust|Gems|Rare Shards|Epic Shards|Legendary Shards|Mythical Shards))\n$", won);
		Assert.False(Pm.FreeSpinAvailable);
		Assert.False(gui.Spin_Button.interactable);
		// Clearing the text first means a second payout would be visible; the refused spin must
		// write nothing.
		gui.Rewards_Text.text = "";
		Run("click GUIManager SpinClicked");
		Assert.Equal("", gui.Rewards_Text.text);
	}

	[Fact]
	public void SouvenirBoughtWithBuddyCoinsRefusedWithout()
	{
		const string Gems = "FriendsManager/SouvenirButtons/SouvenirButtons1";
		int gems = Pm.Diamonds;
		// With no buddy coins the purchase is refused and only a console line is printed.
		Assert.Contains("malo BC 0", Run("click " + Gems + " ButtonSouvenierClicked"));
		Give(p => p.AddBuddyCoins(25));
		// The gem souvenir costs 20 of the 25 coins (25 → 5) and pays 100 gems; the availability
		// string then marks slot index 1 as sold, and another click prints the sold-out line
		// instead of paying.
		Assert.Contains(Rewards + ": +100 Gems", Run("click " + Gems + " ButtonSouvenierClicked", "wait 1", "show " + Rewards));
		Assert.Equal(new[] { 5, gems + 100 }, new[] { Pm.BuddyCoins, Pm.Diamonds });
		Assert.Contains(Gems + "/SoldOut_Image", Run("show " + Gems));
		Assert.Equal("0;1;0;0;0;", FriendsManager.instance.SouveniersAvailable.Items_string);
		Assert.Contains("je to souldout", Run("click " + Gems + " ButtonSouvenierClicked"));
	}

	[Fact]
	public void ReviveAdWinsTheLostBattle()
	{
		// A Skeleton (8 HP, 3 ATK) against a stronger one (12 HP, 5 ATK) falls in 2 rounds and needs 4; revived, in 4.
		Pm.PlayerCards_Deck = new List<int> { 0 };
		Pm.EnemyCards_Deck = new List<int> { 2 };
		// The win amount of 100 set here is what lifts gold to the 1100 asserted after the won
		// battle.
		Find<ArenaManager>().ArenaTry = true;
		Find<ArenaManager>().Gold_Win_Amount = 100;
		// The ad is shown before the battle starts, and the launched flag must already be cleared
		// when it returns.
		Run("click ShowUnityAd ShowAd");
		Assert.False(GUIManager.instance.AdLaunched);
		GameManager.instance.StartNewBattle();
		Assert.Contains("Battle won", Run("wait 1"));
		Assert.Equal(1100, Pm.Gold);
	}

	[Fact]
	public void BazaarAdPaysOnePrizeAndHidesItsButton()
	{
		// The bazaar button must be switched on before the ad; after one prize from the listed
		// set, both the availability flag and the button go off.
		Run("click ShowUnityAd SetButtonReadyBazaar");
		Assert.True(Find<ShowUnityAd>().Bazaar_Button_GO.activeSelf);
		Run("click ShowUnityAd ShowAdBazaar", "wait 1");
		Assert.Matches(@"^(\+\d+ Gold\n\+\d+ Exp|\+\d+ (Dust|Meat|Tickets|Gems)|\+5 Epic Shards|\+[13] Legendary Shards)\n$", GUIManager.instance.Rewards_Text.text);
		Assert.False(Pm.IsBazaarAdAvailable);
		Assert.False(Find<ShowUnityAd>().Bazaar_Button_GO.activeSelf);
		Assert.False(GUIManager.instance.AdLaunched);
	}

	[Fact]
	public void ChartboostShowsOnlyAfterTutorialWithoutPurchaseAboveLevel10()
	{
		Pm.level = 71;
		// At level 71 no ad shows until the tutorial is done, and none shows once a purchase is
		// recorded.
		Assert.DoesNotContain("Showing Ad", Run("click ArenaManager FindEnemyClicked"));
		Pm.isTutorialDone = true;
		Assert.Contains("Showing Ad", Run("click ArenaManager FindEnemyClicked"));
		Pm.alreadyMadePurchase = true;
		Assert.DoesNotContain("Showing Ad", Run("click ArenaManager FindEnemyClicked"));
		Pm.alreadyMadePurchase = false;
		// Level 10 is the highest level without an ad and 11 the first with one; here the ad is
		// called directly rather than through the arena button.
		Pm.level = 10;
		Assert.DoesNotContain("Showing Ad", ShowAd());
		Pm.level = 11;
		Assert.Contains("Showing Ad", ShowAd());
	}

	/// <summary>
	/// Same offset capture as Run, but around a direct static call instead of console commands.
	/// </summary>
	string ShowAd() { int from = output.GetStringBuilder().Length; ChartboostAdManager.ShowAd(); return output.ToString().Substring(from); }

	[Fact]
	public void EscapeQuits()
	{
		Run("keys {escape}");
		// The escape key must set the loop's quit request.
		Assert.True(StandInLoop.QuitRequested);
	}

	[Fact]
	public void AwardGemsDoublesFirstPurchaseAndEachPackOnceWithBonuses()
	{
		const string Unibill = "click Unibill_RemoveAds AwardGems ";
		int gems = Pm.Diamonds;
		// 400 is 100 doubled for the first purchase and doubled again for the pack's first sale;
		// bought again, the pack pays the plain 100. After the purchase the bonus text reads zero
		// percent and the one-time offer is hidden.
		Assert.Contains(Rewards + ": +400 Gems", Run(Unibill + "0", "wait 1", "show " + Rewards));
		Assert.True(Pm.AlreadyMadePurchase);
		Assert.Equal("+0% Gems", GUIManager.instance.GemBonus_Text.text);
		Assert.False(GUIManager.instance.OneTimeInapps_GO[0].activeSelf);
		Assert.Contains(Rewards + ": +100 Gems", Run(Unibill + "0", "show " + Rewards));
		// 250 + 50% bonus + 2 referrals at 5%, doubled once for the pack.
		Pm.BonusGems = 1.5f;
		Pm.friendReferralReached = 2;
		// 250 × (1.5 + 2 × 0.05) = 400, doubled once to 800; there is no first-purchase doubling
		// now.
		Assert.Contains(Rewards + ": +800 Gems", Run(Unibill + "1", "wait 1", "show " + Rewards));
		Assert.Equal(gems + 400 + 100 + 800, Pm.Diamonds);
	}

	[Fact]
	public void CardIdsAreTheCardRowsAndPoolsHoldTheirRarity()
	{
		// Row names and card enum names must match in the same order, NONE excepted, so a card id
		// can index the rows directly.
		Assert.Equal(Enum.GetNames(typeof(Cards.rowIds)), Enum.GetNames(typeof(CardManager.ALL_CARDS)).Where(n => n != "NONE"));
		var cm = CardManager.instance;
		Assert.Equal(Card.RARITY.PRIMAL, cm.GetRarityByCardID(CardManager.ALL_CARDS.PHOENIX_LVL_0));
		Assert.Equal(Card.RARITY.EPIC, cm.GetRarityByCardID(CardManager.ALL_CARDS.SKELETON_MAGE_LVL_0));
		var rows = Cards.Instance.Rows;
		foreach (var (pool, rarity) in new[] { (CardManager.CARD_POOL.RARE_ALL, "RARE"), (CardManager.CARD_POOL.EPIC_ALL, "EPIC"), (CardManager.CARD_POOL.LEGENDARY_ALL, "LEGENDARY") })
		{
			var cards = cm.GetPool(pool);
			Assert.NotEmpty(cards);
			// Each pool holds only level-0 cards of its rarity, and as many as the table has apart
			// from rows named Dummy.
			Assert.All(cards, c => Assert.True(rows[(int)c]._Rarity == rarity && rows[(int)c]._Level == 0));
			Assert.Equal(rows.Count(r => r._Rarity == rarity && r._Level == 0 && !r._Name.StartsWith("Dummy")), cards.Count);
		}
		Assert.All(cm.GetPool(CardManager.CARD_POOL.CARDS_DUNGEON_HIGH), c => Assert.True(rows[(int)c]._Level >= 2));
		Assert.DoesNotContain(CardManager.ALL_CARDS.TESTCARD_LVL_0, cm.GetPool(CardManager.CARD_POOL.COMMON_ALL));

		int owned = Pm.PlayerCards_All.Count;
		// With false as the last argument the drawn card comes from the pool but is not added;
		// with true it is appended to the collection.
		var drawn = cm.AwardRandomCard(CardManager.CARD_POOL.EPIC_ALL, true, false);
		Assert.Contains(drawn, cm.GetPool(CardManager.CARD_POOL.EPIC_ALL));
		Assert.Equal(owned, Pm.PlayerCards_All.Count);
		drawn = cm.AwardRandomCard(CardManager.CARD_POOL.LEGENDARY_ALL, true, true);
		Assert.Equal((int)drawn, Pm.PlayerCards_All.Last());
	}

	[Fact]
	public void RewardQueueMapsCallersOrderAndEmptiesOnShow()
	{
		var gui = GUIManager.instance;
		// Arguments go in a different order from the printed lines: the fifth (5) is gold, the
		// first (1) gems, the sixth experience, then dust, tickets, meat, valor and buddy coins,
		// followed by the card and the five shard tiers.
		gui.AddEffect(1, 2, 3, 4, 5, 6, 7, 8, CardManager.ALL_CARDS.CYCLOPS_LVL_0);
		gui.AddShardEffect(9, 10, 11, 12, 13);
		gui.ShowRewards();
		Assert.Equal("+5 Gold\n+1 Gems\n+6 Exp\n+3 Dust\n+4 Tickets\n+2 Meat\n+7 Valor\n+8 Buddy Coins\nCard: Cyclops (CYCLOPS_LVL_0)\n"
			+ "+9 Rare Shards\n+10 Epic Shards\n+11 Legendary Shards\n+12 Mythical Shards\n+13 Primal Shards\n", gui.Rewards_Text.text);
		Assert.True(gui.Rewards_GO.activeSelf);
		// Showing consumes the queue, so a second show with nothing added writes an empty text.
		gui.ShowRewards();
		Assert.Equal("", gui.Rewards_Text.text);
	}
}
