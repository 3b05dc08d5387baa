/*
 * Drives the admin scene through console commands against game state built by playing on three
 * devices. It then checks what the admin screen shows, what the log prints and what each player's
 * next login receives. The constructor makes the guild founder (id kept in gm), a second player on
 * the valor board (member) and a third device that registers the account the admin logs in with.
 * Each test starts the admin scene through Admin, then types into fields, clicks and waits, and
 * asserts on the text that comes back.
 */
using System.Collections.Generic;
using Xunit;

// The admin scene on a state that the game made: player-1 founds a guild and earns honor, player-2 is on the
// valor board, player-3 registers the admin's account.
public class AdminTests : SceneTest
{
	const string Email = "false@testeetest7.com", Password = "Falcon71234";
	/// <summary>
	/// Parent object under which the admin scene clones its result rows; row assertions are
	/// prefixed with it.
	/// </summary>
	const string Rows = "Admin/UI_Marker";
	/// <summary>
	/// PlayFab ids captured in the constructor: gm is player-1, the guild founder, and member is
	/// player-2. The guild key typed into the admin fields is gm followed by _guild.
	/// </summary>
	readonly string gm, member;

	public AdminTests()
	{
		Guild("Ann");
		// Leaving and re-entering the guild and then saving valor leave player-1 with the guild
		// honor and board entries that later tests assert, such as TotalHonor 3.
		Run("click GuildManager FleeClicked", "wait 1", "click GuildManager GoToGuildClicked", "wait 1", "click PlayfabManager SaveValorToLeaderboards", "wait 1");
		// Read after the waits, while player-1's scene is still the current one; the Start below
		// switches to another device.
		gm = Find<PlayfabManager>().PlayfabID;
		Start("player-2");
		Run("wait 1", "click PlayfabManager UpdateUserTitleName Bob", "click PlayfabManager SaveValorToLeaderboards", "wait 1");
		member = Find<PlayfabManager>().PlayfabID;
		Start("player-3");
		// RegisterUser with argument 7 creates the account behind the Email and Password
		// constants, which Admin logs in with.
		Run("wait 1", "click PlayfabManager RegisterUser 7", "wait 1");
	}

	// The player named, 1000 gems bought, and a guild created (1000 gems).
	void Guild(string name)
	{
		Run("wait 1", "click PlayfabManager UpdateUserTitleName " + name);
		// Added directly on the manager rather than through a purchase, and before
		// CreateGuildClicked, which spends the 1000.
		Find<PlayerManager>().AddGems(1000);
		Run("wait 1", "click GuildManager LoadGuildScreen", "click GuildManager CreateGuildClicked", "wait 1");
	}

	// The admin scene, logged in with player-3's account.
	string Admin(string password = Password, params string[] commands)
	{
		// Starts device admin with the login fields filled from the arguments. The returned text
		// joins the login output with that of the extra commands, so a test can assert on log
		// lines as well as on show output.
		Start("admin", "admin", Email, password);
		return Run("click Admin LoginUser", "wait 1") + Run(commands);
	}

	/// <summary>
	/// Types the founder's guild key, loads that guild and dumps every active object under Admin.
	/// </summary>
	string ShowGuild() { return Run("type Admin/Guild_Input " + gm + "_guild", "click Admin ShowGuildClicked", "wait 1", "show Admin"); }

	// The login line of the player's next start: inventory and balances.
	string Inventory(string device)
	{
		// Marks where the captured output ends, so only what this start writes (the login
		// inventory line) is returned.
		int from = output.GetStringBuilder().Length;
		Start(device);
		return output.ToString().Substring(from);
	}

	[Fact]
	public void LoginWithRegisteredAccountWrongPasswordRefused()
	{
		// A wrong password keeps the login panel visible; the right one logs in and hides it.
		Assert.Contains("Invalid pass", Admin("Falcon7"));
		Assert.Contains("Admin/Login\n", Run("show Admin"));
		Assert.Contains("CloudScript initialized", Admin());
		Assert.DoesNotContain("Admin/Login\n", Run("show Admin"));
	}

	[Fact]
	public void ShowGuildFillsTextsAndMemberRows()
	{
		Admin();
		string shown = ShowGuild();
		Assert.Contains("TotalHonor: 3", shown);
		Assert.Contains("Admin/GuildName: Ann's Guild", shown);
		Assert.Contains("Admin/CrusadeNumber: 0", shown);
		// One cloned rank row per guild member; the founder's row carries the honor of 3.
		Assert.Contains(Rows + "/GuildRank_Entry(Clone)/Honor: 3", shown);
		Assert.Contains("Admin/GuildDonated: 0", shown);
	}

	[Fact]
	public void GuildSettingsSaved()
	{
		// CrusadeLevel_Input serves as the value box for each save in turn: crusade level 7, then
		// the guild name, then 1 for offered leadership.
		Admin(Password, "type Admin/Guild_Input " + gm + "_guild", "type Admin/CrusadeLevel_Input 7", "click Admin SaveCrusadeLevelClicked",
			"type Admin/CrusadeLevel_Input Knights", "click Admin SaveGuildNameClicked", "type Admin/CrusadeLevel_Input 1",
			"click Admin SaveOfferedLeadershipClicked", "click Admin SaveGuildMessageClicked", "wait 1");
		string shown = ShowGuild();
		Assert.Contains("Admin/CrusadeNumber: 7", shown);
		Assert.Contains("Admin/GuildName: Knights", shown);
		Assert.Contains("LeadershipOffered : 1", shown);
		Assert.Contains("Admin/GuildMessage: Welcome everyone!Have fun!", shown);
	}

	[Fact]
	public void DonateSavedAndKeyDeleted()
	{
		Admin(Password, "type Admin/Guild_Input " + gm + "_guild", "type Admin/playfabID_Input " + gm, "type Admin/CrusadeLevel_Input 2500",
			"click Admin SavePlayerHonorClicked", "wait 1", "type Admin/CrusadeLevel_Input Guild_Chat", "click Admin DeleteKeyClicked", "wait 1");
		string shown = ShowGuild();
		// The value saved through SavePlayerHonorClicked shows in the member row's Donate column,
		// formatted with a thousands separator.
		Assert.Contains(Rows + "/GuildRank_Entry(Clone)/Donate: 2,500", shown);
		Assert.DoesNotContain("Guild_Chat :", shown);
	}

	[Fact]
	public void PlayerAddedToGuildThenRemoved()
	{
		// The two RemovePlayerFromGuild fields feed both the add and the remove button: guild id
		// gm and player member.
		Admin(Password, "type Admin/RemovePlayerFromGuild_GuildID " + gm, "type Admin/RemovePlayerFromGuild_PlayerID " + member,
			"click Admin AddPlayerToGuildClicked", "wait 1");
		string shown = ShowGuild() + Run("click Admin GetGuildConnectionsSharedGroup", "wait 1");
		Assert.Contains(Rows + "/GuildRank_Entry(Clone)/Name: Test Player", shown);
		Assert.Contains("Poceet Memberu: 2", shown);
		// While member belongs to the guild, the guild-connections dump lists member : gm.
		Assert.Contains(member + " : " + gm, shown);

		Run("click Admin RemovePlayerFrmGuildClicked", "wait 1");
		shown = ShowGuild() + Run("click Admin GetGuildConnectionsSharedGroup", "wait 1");
		Assert.DoesNotContain("Test Player", shown);
		Assert.Contains("Poceet Memberu: 1", shown);
		Assert.DoesNotContain(member + " : ", shown);
	}

	[Fact]
	public void EachLeaderboardShowsItsRows()
	{
		Admin();
		Assert.Contains(Rows + "/Rank_Entry(Clone)/ValorGems: 3", Run("click Admin LoadGuildHonorLeaderboard", "wait 1", "show " + Rows));
		Assert.Contains(Rows + "/Rank_Entry(Clone)/ID: " + gm, Run("click Admin LoadGuildCrusadeLeaderboard", "wait 1", "show " + Rows));
		// A from-position of 1 starts the gem board after its first entry, so ranks 2 and 3 appear
		// and rank 1 does not.
		string gems = Run("type Admin/FromPosition_Input 1", "click Admin LoadGemLeaderboard", "wait 1", "show " + Rows);
		Assert.Contains("Rank: 2", gems);
		Assert.Contains("Rank: 3", gems);
		Assert.DoesNotContain("Rank: 1\n", gems);
		string valor = Run("type Admin/FromPosition_Input 0", "click Admin LoadValorLeaderboard", "wait 1", "show " + Rows);
		Assert.Contains(Rows + "/Rank_Entry(Clone)/ID: " + member, valor);
		Assert.Contains(Rows + "/Rank_Entry(Clone)/Name: Bob", valor);
	}

	[Fact]
	public void ValorRewardGrantedToTheValorBoard()
	{
		Admin(Password, "click Admin AwardForArenaValor", "wait 1");
		foreach (string device in new[] { "player-1", "player-2" })
			Assert.Matches("Login inventory: 1 items, GO=1000 GE=100 DU=100 TI=\\d ME=350", Inventory(device));
		Assert.Contains("Login inventory: 0 items", Inventory("player-3"));
	}

	[Fact]
	public void GuildRankRewardGrantedToTheShownGuild()
	{
		Admin();
		ShowGuild();
		Run("click Admin GiveGuildAwards_Rank1", "wait 1");
		// Only the shown guild, the founder's, gets the rank-1 award, so player-2's balances stay
		// at the plain login values.
		Assert.Contains("GO=1001000 GE=4050 DU=50100", Inventory("player-1"));
		Assert.Contains("GO=1000 GE=50 DU=100", Inventory("player-2"));
	}

	[Fact]
	public void HonorWipeClearsEveryGuildOnTheBoard()
	{
		// Player-2 founds a second guild, so the wipe has to cover more than one guild; its log
		// must name member and show no exception.
		Start("player-2");
		Guild("Bob");
		Run("click GuildManager GoToGuildClicked", "wait 1");
		// A longer wait than anywhere else gives the wipe time to finish across the guilds.
		string wipe = Admin(Password, "click Admin DeleteHonorPointFromEveryGuild", "wait 10");
		Assert.Contains("\"PlayerID\":\"" + member + "\"", wipe);
		Assert.DoesNotContain("[exception]", wipe);
		Assert.Contains(Rows + "/GuildRank_Entry(Clone)/Honor: 0", ShowGuild());
		Assert.DoesNotContain("ValorGems: 3", Run("click Admin LoadGuildHonorLeaderboard", "wait 1", "show " + Rows));
	}

	[Fact]
	public void HonorWipeOfTheTypedGuildWipesThatGuild()
	{
		string wipe = Admin(Password, "type Admin/Guild_Input " + gm + "_guild", "click Admin GetGuildMembersHonorRecords", "wait 1");
		Assert.Contains("Honor GM resetovan", wipe);
		Assert.Contains(Rows + "/GuildRank_Entry(Clone)/Honor: 0", ShowGuild());
		Assert.Contains("ValorGems: 0", Run("click Admin LoadGuildHonorLeaderboard", "wait 1", "show " + Rows));
	}

	[Fact]
	public void DeckInspectionShowsTheSavedDeck()
	{
		Start("player-2");
		Run("wait 1");
		// Three card ids go into player-2's saved deck, so the admin view must fill slots 0 to 2,
		// with card 5 named in the first slot, and no slot 3.
		Find<PlayerManager>().PlayerCards_Deck = new List<int> { 5, 12, 13 };
		Run("click PlayfabManager SaveCards", "wait 1");
		string shown = Admin(Password, "type Admin/playfabID_Input " + member, "click Admin GetOponentDeck", "wait 1", "show Admin");
		Assert.Contains("Nepriteluv Deck ma karet: 3", shown);
		Assert.Contains("Admin/OponentCards_UI0/Name_Text: Werewolf Lv.1", shown);
		Assert.Contains("Admin/OponentCards_UI2/Name_Text", shown);
		Assert.DoesNotContain("Admin/OponentCards_UI3", shown);
	}

	[Fact]
	public void ReportedPlayerListedInReports()
	{
		// BanPlayer files a report against member, and the report list then shows it with its
		// reason text.
		string shown = Admin(Password, "type Admin/playfabID_Input " + member, "click Admin BanPlayer", "wait 1", "click Admin GetReportedPlayerRecords", "wait 1");
		Assert.Contains("Player Reported", shown);
		Assert.Contains(member + " - Je to cheater - ", shown);
	}

	[Fact]
	public void SharedGroupDumpsListRecords()
	{
		// Typing gm as the player id makes both dumps list gm's own records.
		string shown = Admin(Password, "type Admin/RemovePlayerFromGuild_PlayerID " + gm, "click Admin ShowFriendsSharedGroup", "wait 1",
			"click Admin GetGuildConnectionsSharedGroup", "wait 1");
		Assert.Contains("--------FriendsSharedGroup---------", shown);
		Assert.Contains(gm + " : " + gm + "\n", shown);
		Assert.Contains("---------START--GuildConnections_Shared_Members--END---------\n" + gm + " : 1\n", shown);
		Assert.DoesNotContain("Got an error", shown);
	}
}
