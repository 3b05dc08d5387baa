/*
 * Drives the guild screen end to end through scripted clicks, typed input and text dumps of the
 * scene, switching device logins so one test can play several players against the same backend. As
 * restarts the scene as a device's player, CreateGuild funds and founds a guild, GuildData writes
 * a guild's shared-group records directly, and Deck saves a card list. Every start rebuilds the
 * scene, so tests read Player or Guild only after the As call for the player they mean. Several
 * tests depend on the order players act in, such as Bob volunteering before Ann opens her
 * volunteer list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

public class GuildTests : SceneTest
{
	/// <summary>
	/// Looked up on each access rather than cached, so after a restart it returns whatever Find
	/// resolves in the current scene.
	/// </summary>
	PlayerManager Player { get { return Find<PlayerManager>(); } }
	GuildManager Guild { get { return Find<GuildManager>(); } }
	/// <summary>
	/// The logged-in player's id; tests copy it into a local before switching players, as
	/// AnnsGuildWithBob does with bob, because it changes with each As.
	/// </summary>
	string Me { get { return PlayfabManager.instance.PlayfabID; } }

	// Another start as this player; a new player also gets a display name.
	void As(string device, string name = null)
	{
		Start(device);
		// Without a name the player keeps the one from an earlier start; guild titles such as
		// Ann's Guild are built from this name.
		if (name != null) Run("click PlayfabManager UpdateUserTitleName " + name);
	}

	// The main menu's guild button, then My Guild: what the guild screen shows.
	string Open()
	{
		// The dump is taken last, after both clicks, so it shows the My Guild view; callers that
		// ignore the result use it to reload the view after GuildData or another player's changes.
		return Run("click GuildManager LoadGuildScreen", "click GuildManager GoToGuildClicked", "show GuildManager");
	}

	// The player buys gems, then creates a guild (1000 gems).
	void CreateGuild()
	{
		// 1000 gems on top of the starting 50 pay the guild price, so
		// CreatingAGuildSpendsGemsAndMakesItsMaster sees the balance return to 50.
		Player.AddGems(1000);
		// The wait comes first so the gem grant has settled before the create click.
		Run("wait 1", "click GuildManager LoadGuildScreen", "click GuildManager CreateGuildClicked");
	}

	// Records in a guild's shared group, as its other members' clients write them.
	void GuildData(string gm, params string[] keyValues)
	{
		var data = new Dictionary<string, string>();
		// Arguments are read two at a time, key then value, so an odd count throws on the missing
		// value; a repeated key keeps its last value.
		for (int i = 0; i < keyValues.Length; i += 2) data[keyValues[i]] = keyValues[i + 1];
		// The group id is the master's id plus _guild, so gm must be the guildmaster's id; the
		// result and any error are ignored, and the wait below lets the write land before the next
		// step.
		PlayFabClientAPI.UpdateSharedGroupData(new UpdateSharedGroupDataRequest { SharedGroupId = gm + "_guild", Data = data, Permission = UserDataPermission.Public }, r => { }, null);
		Run("wait 1");
	}

	void Deck(params int[] cards)
	{
		// Replaces the whole deck rather than adding to it.
		Player.PlayerCards_Deck = cards.ToList();
		// Saved to the server so another player's client, such as a master inspecting a volunteer,
		// sees this deck after the switch.
		PlayfabManager.instance.SaveCards();
		Run("wait 1");
	}

	// Bob (player-2) volunteers, Ann (player-1) creates a guild and recruits him. Ann plays on; returns Bob's id.
	string AnnsGuildWithBob()
	{
		As("player-2", "Bob");
		// Bob volunteers before Ann's start so he is already on the volunteer list she opens.
		Run("click GuildManager LoadGuildScreen", "click GuildManager VolunteerClicked");
		// Copied now, since Me turns into Ann's id at the next As.
		string bob = Me;
		As("player-1", "Ann");
		CreateGuild();
		Open();
		// Clicks the first volunteer row, which the test takes to be Bob, then recruits the
		// selected player.
		Run("click GuildManager/Volunteer_UI_Content/Volunteer_RankingEntry(Clone) PlayerButtonClicked", "click GuildManager AddToGuildClicked");
		return bob;
	}

	// Cid (player-3) has a guild of his own, for guild wars.
	void CidsGuild(params int[] deck)
	{
		As("player-3", "Cid");
		// An empty deck argument keeps the default deck; HonorStakeIsCappedAndLostOnDefeat gives
		// Cid five of card 159 and expects Ann to lose to him.
		if (deck.Length > 0) Deck(deck);
		CreateGuild();
	}

	[Fact]
	public void VolunteerThenRevoke()
	{
		// No As here: the test runs as the start's own player, named so the volunteer row can be
		// matched.
		Run("click PlayfabManager UpdateUserTitleName Ann");
		string shown = Run("click GuildManager LoadGuildScreen", "click GuildManager VolunteerClicked", "show GuildManager");
		Assert.Contains("Volunteer_RankingEntry(Clone)/Name_Text: Ann", shown);
		Assert.Contains("GuildManager/Revoke_Button\n", shown);
		Assert.Contains("GuildManager/Volunteer_Info_Text\n", shown);
		// Volunteering swaps the create button for revoke, and the player's own row appears in the
		// list.
		Assert.DoesNotContain("GuildManager/CreateGuild_Button\n", shown);

		// Revoking removes the row and brings back both the volunteer and create buttons.
		shown = Run("click GuildManager RevokeClicked", "show GuildManager");
		Assert.DoesNotContain("Volunteer_RankingEntry", shown);
		Assert.Contains("GuildManager/Volunteer_Button\n", shown);
		Assert.Contains("GuildManager/CreateGuild_Button\n", shown);
		Assert.DoesNotContain("GuildManager/Revoke_Button\n", shown);
	}

	[Fact]
	public void VolunteerListPagesByFiftyFromZero()
	{
		Run("click GuildManager LoadGuildScreen", "click GuildManager VolunteerClicked");
		// With a single volunteer, the next page starts at 50 and is empty.
		Assert.DoesNotContain("Volunteer_RankingEntry", Run("click GuildManager VoluneerListNextClicked", "show GuildManager/Volunteer_UI_Content"));
		Assert.Equal(50, Guild.VolunteerList_StartPosition);
		// Two Prev clicks from 50 stop at 0 rather than -50, and the first page shows the player
		// again at level 1.
		string shown = Run("click GuildManager VoluneerListPrevClicked", "click GuildManager VoluneerListPrevClicked", "show GuildManager/Volunteer_UI_Content");
		Assert.Equal(0, Guild.VolunteerList_StartPosition);
		Assert.Contains("Volunteer_RankingEntry(Clone)/Level_Text: 1", shown);
	}

	[Fact]
	public void GuildButtonFollowsTheGuildSwitch()
	{
		Player.IsGuildEnabled = false;
		// The flag takes effect through this call, which sets the main menu button's active state
		// from it.
		Run("click GuildManager SetupGuildSystemEnabled");
		Assert.False(Guild.GuildButtonOnMM.gameObject.activeSelf);
		Player.IsGuildEnabled = true;
		Run("click GuildManager SetupGuildSystemEnabled");
		Assert.True(Guild.GuildButtonOnMM.gameObject.activeSelf);
	}

	[Fact]
	public void CreatingAGuildSpendsGemsAndMakesItsMaster()
	{
		// The create click comes before any gems are bought: with the starting 50 it fails,
		// leaving the player no master and the balance untouched.
		Run("click PlayfabManager UpdateUserTitleName Ann", "click GuildManager LoadGuildScreen", "click GuildManager CreateGuildClicked");
		Assert.False(Player.IsGuildmaster);
		Assert.Equal(50, Player.Diamonds);

		// CreateGuild adds 1000 and creates: 50 + 1000 - 1000 = 50, so the guild cost exactly the
		// 1000 added.
		CreateGuild();
		string shown = Open();
		Assert.Equal(50, Player.Diamonds);
		Assert.True(Player.IsGuildmaster);
		// The guild is named after its founder and starts at one member of ten, on crusade 1.
		Assert.Contains("GuildMembersNumber_Text: Ann's Guild (1/10)", shown);
		Assert.Contains("GuildCrusade_Text: Crusade 1", shown);
		Assert.Contains("GuildMember_RankingEntry(Clone)/Name: Ann", shown);
		// A master sees offer leadership and volunteer choice but no leave button.
		Assert.Contains("GuildManager/OfferLeadership_GO\n", shown);
		Assert.Contains("GuildManager/ChooseVolunteers_Text\n", shown);
		Assert.DoesNotContain("GuildManager/LeaveGuild_Button\n", shown);
	}

	[Fact]
	public void MasterInspectsAVolunteersDeckAndRecruits()
	{
		As("player-2", "Bob");
		// Bob's three-card deck is what the master's inspect panel must list.
		Deck(159, 156, 155);
		Run("click GuildManager LoadGuildScreen", "click GuildManager VolunteerClicked");
		As("player-1", "Ann");
		CreateGuild();
		Open();
		string shown = Run("click GuildManager/Volunteer_UI_Content/Volunteer_RankingEntry(Clone) PlayerButtonClicked", "show GuildManager");
		Assert.Contains("GuildManager/VolunteerInfo\n", shown);
		Assert.Contains("Volunteer_Name_Text: Bob", shown);
		// Counts card slots that have a name, so exactly the three saved cards are shown.
		Assert.Equal(3, Regex.Matches(shown, @"VolunteerCards_UI\d/Name_Text: ").Count);
		Assert.Contains("VolunteerCards_UI0/Name_Text: Phoenix", shown);
		Assert.True(Guild.AddToGuild_Button.gameObject.activeSelf);

		Run("click GuildManager AddToGuildClicked");
		// No name this time, so Bob keeps his; he now sees Ann's guild with two members and a
		// leave button instead of volunteer.
		As("player-2");
		shown = Open();
		Assert.Contains("GuildMembersNumber_Text: Ann's Guild (2/10)", shown);
		Assert.Contains("GuildMember_RankingEntry(Clone)/Name: Bob", shown);
		Assert.Contains("GuildManager/LeaveGuild_Button\n", shown);
		Assert.DoesNotContain("GuildManager/Volunteer_Button\n", shown);
		Assert.False(Player.IsGuildmaster);
	}

	[Fact]
	public void GuildRankingListsGuildsByHonor()
	{
		Run("click PlayfabManager UpdateUserTitleName Ann");
		CreateGuild();
		// Gives Ann's guild 7 honor under the Honor_ key for her id; Bob's guild has none, so
		// Ann's must rank first.
		GuildData(Me, "Honor_" + Me, "7");
		Open();
		As("player-2", "Bob");
		CreateGuild();
		Open();
		string shown = Run("click GuildManager LoadGuildScreen", "show GuildManager/Guild_UI_Content");
		// Whole-line matches keep Ann's Guild from matching inside another name; Ann's must come
		// first and Bob's after it.
		int ann = shown.IndexOf("Name: Ann's Guild\n"), bob = shown.IndexOf("Name: Bob's Guild\n");
		Assert.True(ann >= 0 && bob > ann);
		// The honor line must follow Ann's Guild directly, tying the 7 to her row.
		Assert.Contains("Ann's Guild\nGuildManager/Guild_UI_Content/Guild_RankingEntry(Clone)/Honor: 7", shown);
	}

	[Fact]
	public void MemberDonatesToTheCrusade()
	{
		AnnsGuildWithBob();
		As("player-2");
		Open();
		// Meat before the click; the big donation, index 1, costs 75 on crusade 1.
		int meat = Player.Meat;
		string shown = Run("click GuildManager DonateClicked 1", "show GuildManager");
		Assert.Equal(meat - 75, Player.Meat);
		// Bob's row must list name, crusade reached 0 and donate 75 in that order, so the donation
		// landed on his record.
		Assert.Contains("GuildMember_RankingEntry(Clone)/Name: Bob\nGuildManager/GuildMember_UI_Content/GuildMember_RankingEntry(Clone)/CrusadeReached: 0\nGuildManager/GuildMember_UI_Content/GuildMember_RankingEntry(Clone)/Donate: 75", shown);
		Assert.Contains("DonateCurrent_Text: 75", shown);
		// 2,500 is the first crusade's target, shown with a thousands separator.
		Assert.Contains("DonateMax_Text: 2,500", shown);
	}

	[Fact]
	public void MasterRaisesTheCrusadeOnceDonationsAreFull()
	{
		CreateGuild();
		// 1250 + 625 + 625 = 2500 meets the 2,500 target, and Ann plus the records m1 and m2 make
		// the three members the crusade needs.
		GuildData(Me, "Donate_" + Me, "1250", "Donate_m1", "625", "Name_m1", "Mia", "CrusadeReached_m1", "0", "Donate_m2", "625", "Name_m2", "Max", "CrusadeReached_m2", "0");
		string shown = Open();
		Assert.Contains("CrusadeMembersNeeds_Text: At least 3 (we have 3)", shown);
		Assert.Contains("GuildManager/StartNewCrusade\n", shown);

		// Raising resets donations to 0 and sets the next target, 8,000,000, now in gold; the
		// master's Guild_CrusadeLevel goes from 0 to 1 while the screen shows Crusade 2.
		shown = Run("click GuildManager StartNextCrusadeClicked", "show GuildManager");
		Assert.Contains("GuildCrusade_Text: Crusade 2", shown);
		Assert.Contains("DonateCurrent_Text: 0", shown);
		Assert.Contains("DonateMax_Text: 8,000,000", shown);
		Assert.Contains("GuildManager/GoldIcons\n", shown);
		Assert.DoesNotContain("GuildManager/StartNewCrusade\n", shown);
		Assert.Equal(1, Player.Guild_CrusadeLevel);
	}

	[Fact]
	public void CrusadeBattleWonRaisesCrusadeReachedAndAwardsShards()
	{
		CreateGuild();
		// Guild crusade level 1 opens the first crusade battle to a player who meets its needs.
		GuildData(Me, "Guild_Crusade", "1");
		Player.Level = 40;
		Player.MaxMapLevel_reached = 40;
		// Level and map 40 pass the needs of 28 and 30 checked below, and with five of card 159
		// the test expects a win.
		Deck(159, 159, 159, 159, 159);
		Open();
		int meat = Player.Meat;
		string shown = Run("click GuildManager/CrusadeLevelButtons/CrusadeLevelButtons0 Clicked", "show GuildManager");
		Assert.Contains("GuildManager/CrusadeInfoPanel_GO\n", shown);
		Assert.Contains("CrusadeLevelNeed_Text: 28", shown);
		Assert.Contains("CrusadeMapLevelNeed_Text: 30", shown);

		// Starting costs 10 meat; the win gives 5 legendary shards and raises the player's crusade
		// reached from 0 to 1.
		shown = Run("click GuildManager StartCrusadeClicked", "wait 1", "show");
		Assert.Contains("Battle won", shown);
		Assert.Contains("Rewards_Text: +5 Legendary Shards", shown);
		Assert.Contains("GuildMember_RankingEntry(Clone)/CrusadeReached: 1", shown);
		Assert.Equal(1, Player.CrusadeReached);
		Assert.Equal(meat - 10, Player.Meat);
		Assert.Equal(5, Player.ShardLegendary);
		// Reloading the screen shows the reached crusade, and reward 0 turns green as earned.
		Assert.Contains("CrusadeRewardCrusadeReached_Text: 1", Run("click GuildManager LoadGuildScreen", "show GuildManager"));
		Assert.Equal(Color.green, Guild.CrusadeReward_Desc_List[0].color);
	}

	[Fact]
	public void MasterSetsTheGuildMessageMembersSeeIt()
	{
		AnnsGuildWithBob();
		Open();
		// Typing into the new-message field sets the guild message without a separate submit
		// click.
		Assert.Contains("GuildMessage_Text: Raid at eight", Run("type GuildManager/NewGuildMessage_Input Raid at eight", "show GuildManager"));
		As("player-2");
		// Bob sees the same text after his own start, so it is read from the guild's stored data.
		Assert.Contains("GuildMessage_Text: Raid at eight", Open());
	}

	[Fact]
	public void GuildChatLineIsFilteredAndCostsGold()
	{
		AnnsGuildWithBob();
		As("player-2");
		Open();
		int gold = Player.Gold;
		// Gold is read before typing; one chat line costs 100.
		Assert.Contains("message cost is 100 gold", Run("show GuildManager/GuildChatMessagePrice_text"));
		Run("type GuildManager/NewChatMessage_Input Hi <b>all</b>, see you!");
		Assert.Equal(gold - 100, Player.Gold);
		As("player-1");
		Open();
		// The stored line drops <, > and / and the comma, so <b>all</b>, becomes ballb while the !
		// stays; the sender's name is wrapped in orange.
		Assert.EndsWith("[<color=orange>Bob</color>] Hi ballb see you!\n", Guild.GuildChat_text.text);
	}

	[Fact]
	public void MemberLeavesTheGuild()
	{
		AnnsGuildWithBob();
		As("player-2");
		Open();
		// Leaving sends Bob straight back to the main menu.
		Run("click GuildManager LeaveGuildClicked");
		Assert.True(Guild.MMScreenCanvas.activeSelf);
		Assert.False(Guild.GuildScreenCanvas.activeSelf);
		// Bob can volunteer again and has no My Guild button, and Ann's guild is back to one
		// member.
		string shown = Run("click GuildManager LoadGuildScreen", "show GuildManager");
		Assert.Contains("GuildManager/Volunteer_Button\n", shown);
		Assert.DoesNotContain("GuildManager/GotoMyGuild_Button\n", shown);
		As("player-1");
		shown = Open();
		Assert.Contains("Ann's Guild (1/10)", shown);
		Assert.DoesNotContain("Name: Bob", shown);
	}

	[Fact]
	public void MasterInspectsAMemberAndKicks()
	{
		AnnsGuildWithBob();
		As("player-2");
		Open();
		// Bob donates the small amount before Ann inspects him.
		Run("click GuildManager DonateClicked 0");
		As("player-1");
		Open();
		string shown = Run("click GuildManager/GuildMember_UI_Content/GuildMember_RankingEntry(Clone) PlayerButtonClicked", "show GuildManager");
		Assert.Contains("GuildManager/GuildMemberInfo\n", shown);
		Assert.Contains("GuildMember_Selected_Name_Text: Bob", shown);
		// Kick is offered on another member's row.
		Assert.True(Guild.Kick_Button.gameObject.activeSelf);

		// After the kick Ann's guild is back to 1/10 and Bob can volunteer again.
		Run("click GuildManager KickFromGuildClicked");
		Assert.Contains("Ann's Guild (1/10)", Open());
		// Ann's own row has no kick.
		Run("click GuildManager/GuildMember_UI_Content/GuildMember_RankingEntry(Clone) PlayerButtonClicked");
		Assert.False(Guild.Kick_Button.gameObject.activeSelf);
		As("player-2");
		Assert.Contains("GuildManager/Volunteer_Button\n", Open());
	}

	[Fact]
	public void LeadershipOfferedAndTakenOver()
	{
		AnnsGuildWithBob();
		Open();
		// The offer is stored with the guild, so Bob sees a take-leadership panel on his next
		// start.
		Run("click GuildManager OfferLeadershipClicked");
		As("player-2");
		// 2000 more gems, the take-leadership price; the wait lets the grant settle before the
		// balance is read.
		Player.AddGems(2000);
		Run("wait 1");
		int gems = Player.Diamonds;
		Assert.Contains("GuildManager/TakeLeadership_GO\n", Open());
		Run("click GuildManager TakeLeadershipClicked");
		// Taking costs 2000 gems and makes Bob master; the guild is renamed Bob's Guild and keeps
		// both members.
		Assert.Equal(gems - 2000, Player.Diamonds);
		string shown = Open();
		Assert.True(Player.IsGuildmaster);
		Assert.Contains("GuildMembersNumber_Text: Bob's Guild (2/10)", shown);
		Assert.Contains("GuildManager/OfferLeadership_GO\n", shown);
		Assert.DoesNotContain("GuildManager/TakeLeadership_GO\n", shown);

		// Ann is now an ordinary member with a leave button, and Ann's Guild is gone from the
		// ranking.
		As("player-1");
		shown = Open();
		Assert.False(Player.IsGuildmaster);
		Assert.Contains("GuildMembersNumber_Text: Bob's Guild (2/10)", shown);
		Assert.Contains("GuildManager/LeaveGuild_Button\n", shown);
		Assert.DoesNotContain("Name: Ann's Guild", Run("show GuildManager/Guild_UI_Content"));
	}

	[Fact]
	public void GuildWarFoughtWithAGuildmatesDeckWinsHonor()
	{
		// Cid's guild is founded first so the guild war has an opponent.
		CidsGuild();
		string bob = AnnsGuildWithBob();
		As("player-2");
		// Bob's saved deck is the one Ann fights with, since the war picks a guildmate.
		Deck(159, 159, 159, 159);
		As("player-1");
		GuildData(Me, "Honor_" + Me, "20");
		Open();
		int meat = Player.Meat;
		string shown = Run("click GuildManager GuildWarClicked", "show GuildManager");
		Assert.Contains("GuildManager/Guildwars_Canvas\n", shown);
		Assert.Contains("OponentName_Text: Cid", shown);
		Assert.Contains("OponentGuildName_Text: Cid's Guild", shown);
		Assert.Contains("GuildmemberName_Text_Guildwars: Bob", shown);
		// Opening a guild war costs 20 meat.
		Assert.Equal(meat - 20, Player.Meat);

		// Read before the battle, since the win amount is set when the war opens.
		int win = Guild.Honor_Win_Amount;
		shown = Run("click GuildManager ChalllengePlayerClicked", "wait 1", "show");
		Assert.Contains("Battle won", shown);
		// 20 + win is the new honor, shown as Valor in the reward and in the ranking after reload.
		Assert.Equal(20 + win, Guild.HonorTemp);
		Assert.Contains("Rewards_Text: +" + win + " Valor", shown);
		Assert.Contains("RankingEntry(Clone)/Honor: " + (20 + win), Open());
	}

	[Fact]
	public void GuildWarFledGivesThreeHonor()
	{
		CidsGuild();
		As("player-1", "Ann");
		CreateGuild();
		Open();
		Run("click GuildManager GuildWarClicked");
		// Fleeing still gives 3 honor, shown as Valor, to a guild that had none.
		string shown = Run("click GuildManager FleeClicked", "show");
		Assert.Contains("Rewards_Text: +3 Valor", shown);
		Assert.Contains("GuildMember_RankingEntry(Clone)/Honor: 3", shown);
	}

	// Crusade 0 asks for meat: 25 and 75 a click, at most 1250 from one player. From crusade 14 on a donation
	// counts (1 + 0.2 * paragon) times, still capped.
	[Fact]
	public void DonationAmountsFollowTheCrusadeAndCap()
	{
		CreateGuild();
		string shown = Open();
		Assert.Contains("DonateAmount_Small_Text: 25", shown);
		Assert.Contains("DonateAmount_Big_Text: 75", shown);
		// At crusade 0 the meat icons show and the amounts are the base 25 and 75.
		Assert.Contains("GuildManager/FoodIcons\n", shown);

		// At crusade 14 with paragon 2 a small donation counts 1 + 0.2 * 2 = 1.4 times: 25 meat
		// taken, 35 recorded.
		Player.crusadeReached = 14;
		Player.paragonLevel = 2;
		int meat = Player.Meat;
		Assert.Contains("Donate: 35", Run("click GuildManager DonateClicked 0", "show GuildManager"));
		Assert.Equal(meat - 25, Player.Meat);

		// Sets the player's total to 1200, leaving 50 under the 1250 cap, so the big button shows
		// 50 and the small one stays 25.
		GuildData(Me, "Donate_" + Me, "1200");
		shown = Open();
		Assert.Contains("DonateAmount_Big_Text: 50", shown);
		Assert.Contains("DonateAmount_Small_Text: 25", shown);
		// 50 * 1.4 = 70 would pass the cap, so the total stops at 1,250 and both buttons turn off.
		Assert.Contains("Donate: 1,250", Run("click GuildManager DonateClicked 1", "show GuildManager"));
		Assert.False(Guild.DonateButton_Big_Button.interactable);
		Assert.False(Guild.DonateButton_Small_Button.interactable);
	}

	// Only the level after the player's last one opens, once the guild reached it, and only a player with the
	// level and map progress can start it.
	[Fact]
	public void CrusadeLevelsOpenInOrderAndNeedLevels()
	{
		CreateGuild();
		// Guild crusade level 2 puts buttons 0 and 1 within the guild's reach and leaves button 2
		// locked.
		GuildData(Me, "Guild_Crusade", "2");
		Open();
		var buttons = Guild.CrusadeLevelButtons;
		Assert.True(buttons[0].button.interactable && !buttons[0].Lock_Image.gameObject.activeSelf);
		// Button 1 is neither clickable nor locked: the guild reached it but the player has not
		// done level 0.
		Assert.False(buttons[1].button.interactable || buttons[1].Lock_Image.gameObject.activeSelf);
		Assert.True(buttons[2].Lock_Image.gameObject.activeSelf);
		Run("click GuildManager/CrusadeLevelButtons/CrusadeLevelButtons1 Clicked");
		Assert.False(Guild.CrusadeInfoPanel_GO.activeSelf);

		Run("click GuildManager/CrusadeLevelButtons/CrusadeLevelButtons0 Clicked");
		Assert.True(Guild.CrusadeInfoPanel_GO.activeSelf);
		// A fresh player misses both the level and map needs, shown red, and the start button is
		// off.
		Assert.Equal(Color.red, Guild.CrusadeLevelNeed_Text.color);
		Assert.Equal(Color.red, Guild.CrusadeMapLevelNeed_Text.color);
		Assert.False(Guild.StartCrusade_Button.interactable);
		int meat = Player.Meat;
		// Clicking start anyway starts no battle, takes no meat and sets no crusade try.
		Assert.DoesNotContain("Battle", Run("click GuildManager StartCrusadeClicked", "wait 1"));
		Assert.Equal(meat, Player.Meat);
		Assert.False(Guild.CrusadeTry);

		// With level 0 done, button 0 shows done and closes while button 1 opens.
		Player.crusadeReached = 1;
		Run("click GuildManager GoToGuildClicked");
		Assert.True(buttons[0].Done_Image.gameObject.activeSelf && !buttons[0].button.interactable);
		Assert.True(buttons[1].button.interactable);
	}

	// The stake is 3-10 honor, at most what the player has, and is taken when the challenge starts; a lost
	// battle keeps it, and the reward shows it lost.
	[Fact]
	public void HonorStakeIsCappedAndLostOnDefeat()
	{
		CidsGuild(159, 159, 159, 159, 159);
		As("player-1", "Ann");
		CreateGuild();
		// Ann's guild has 2 honor, below the smallest stake of 3.
		GuildData(Me, "Honor_" + Me, "2");
		Open();
		Run("click GuildManager GuildWarClicked");
		Assert.InRange((int)Guild.Honor_Loss_Amount, 3, 10);
		Assert.InRange((int)Guild.Honor_Win_Amount, 6, 15);

		string shown = Run("click GuildManager ChalllengePlayerClicked", "wait 1", "show");
		Assert.Contains("Battle lost", shown);
		// After the loss the stake is cut to the 2 honor Ann had, leaving her guild at 0.
		Assert.Equal(2, (int)Guild.Honor_Loss_Amount);
		Assert.Equal(0, Guild.HonorTemp);
		Assert.Contains("Rewards_Text: -2 Valor", shown);
		Assert.Contains("GuildMember_RankingEntry(Clone)/Honor: 0", shown);
	}
}
