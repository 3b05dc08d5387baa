/*
 * Exercises login and saved player state by restarting the scene on a device id and reading the
 * printed log, the dumped screens and the managers. Restart returns only its own start's output by
 * slicing the log from its length beforehand, so checks cannot match text from the first start.
 * SaveData and EndTheDay change what the server holds, and the next restart is checked for how
 * login reacts: blocking screens, new-day resets, or saved keys loaded back into the managers.
 */
using System.Collections.Generic;
using System.Reflection;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Internal;
using UnityEngine;
using Xunit;

// Login and the player's state: the start logs in as the device's player (player-1) and opens the main menu.
public class LoginTests : SceneTest
{
	/// <summary>
	/// Read from the current PlayfabManager on each call, so it follows a Start on another device.
	/// </summary>
	string Me() { return Find<PlayfabManager>().PlayfabID; }

	// Another start on this device; returns what it printed.
	string Restart()
	{
		// Log length before the start; the substring from here holds only the new start's output.
		int from = output.GetStringBuilder().Length;
		Start("player-1");
		return output.ToString().Substring(from);
	}

	// Writes the logged-in player's data as the server would keep it.
	void SaveData(string key, string value)
	{
		// Result and error are both ignored; the wait lets the write land before a restart reads
		// it.
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = new Dictionary<string, string> { { key, value } } }, r => { }, e => { });
		Run("wait 1");
	}

	[Fact]
	public void FirstStartCreatesAccountAndOpensMainMenu()
	{
		// The automatic first start already ran, and its log must hold no error.
		Assert.DoesNotContain("Got an error", output.ToString());
		string screen = Run("show PlayfabManager");
		Assert.Contains("PlayfabManager/MainMenuScreen", screen);
		Assert.DoesNotContain("StartupScreen", screen);
		Assert.Contains("Player ID: " + Me(), screen);
		var pm = Find<PlayerManager>();
		// A new account's starting gold, deck and six zeroed one-time purchase flags.
		Assert.Equal(1000, pm.Gold);
		Assert.Equal(new List<int> { 5, 12, 13, 19 }, pm.PlayerCards_Deck);
		Assert.Equal(new List<int> { 0, 0, 0, 0, 0, 0 }, pm.OneTimeInapps);
	}

	[Fact]
	public void SecondStartLoadsSamePlayerWithWhatWasSaved()
	{
		string id = Me();
		// Level and name change, then a restart on the same device must load the same id with both
		// values.
		Find<PlayerManager>().Level = 4;
		Run("click PlayfabManager UpdateUserTitleName Alice", "wait 1");
		Assert.DoesNotContain("Got an error", Restart());
		Assert.Equal(id, Me());
		Assert.Equal(4, Find<PlayerManager>().Level);
		Assert.Equal("Alice", Find<PlayerManager>().Name);
	}

	[Fact]
	public void AnotherDeviceIsAnotherPlayer()
	{
		string id = Me();
		Start("player-2");
		// A different device id logs in as a different account.
		Assert.NotEqual(id, Me());
		Assert.Contains("Player ID: " + Me(), Run("show PlayfabManager/Player_ID"));
	}

	[Fact]
	public void RegisterUserRegistersOnceThenNameIsTaken()
	{
		Assert.DoesNotContain("Got an error", Run("click PlayfabManager RegisterUser 7", "wait 1"));
		// A second registration with the same argument is refused as taken.
		Assert.Contains("Username not available", Run("click PlayfabManager RegisterUser 7", "wait 1"));
	}

	[Fact]
	public void NewGameDayResetsDailiesOncePerDay()
	{
		// The day's first start resets dailies: the draw card task is available and the arena has
		// 5 attempts.
		Assert.Contains("Woohoo.. new day is here!", output.ToString());
		Assert.True(Find<PlayerManager>().DailyTaskAvailable_DrawCard);
		Assert.Equal(5, Find<ArenaManager>().Attempts_Left);
		// A second start the same day prints no new day and Ticket stays 2; after EndTheDay the
		// next start adds one, giving 3.
		Assert.DoesNotContain("new day", Restart());
		Assert.Equal(2, Find<PlayerManager>().Ticket);
		EndTheDay();
		Assert.Contains("new day", Restart());
		Assert.Equal(3, Find<PlayerManager>().Ticket);
	}

	[Fact]
	public void DisplayNameChangedAndTakenNameRefused()
	{
		Assert.Contains("Message_Text: Name changed!", Run("click PlayfabManager UpdateUserTitleName Alice", "wait 1", "show GUIManager"));
		Start("player-2");
		// Player-2 asks for the name player-1 took; it is refused and his name stays at the
		// default Enter Name.
		string screen = Run("click PlayfabManager UpdateUserTitleName Alice", "wait 1", "show GUIManager");
		Assert.Contains("Message_Text: Name already taken. Choose different one!", screen);
		Assert.Contains("ProfileChangeNamePlaceholder_Text: Change Name", screen);
		Assert.Equal("Enter Name", Find<PlayerManager>().Name);
	}

	[Fact]
	public void FacebookLinkCancelledIsReportedAndStaysUnlinked()
	{
		// The Facebook login reports cancelled, so the link fails and the account stays unlinked.
		string screen = Run("click PlayfabManager LinkFacebookAccount", "wait 1", "show GUIManager");
		Assert.Contains("Message_Text: Facebook link failed : Facebook login cancelled", screen);
		Assert.Contains("LinkFB_Text: <color=\"red\">Not Linked</color>", screen);
		Assert.False(Find<PlayfabManager>().IsFBAlreadyLinked);
	}

	[Fact]
	public void NewsShownAfterLogin()
	{
		Assert.Contains("NewsTitle_Text: Guild wars are open", Run("show GUIManager"));
	}

	[Fact]
	public void GiftGrantedContainerUnlockedItemConsumed()
	{
		Find<PlayfabManager>().GiveItemToPlayer("Bronze_Chest", Me());
		// The chest granted by id shows in the inventory once the wait ends.
		Assert.Contains("Inventory_Text: Bronze_Chest (1)", Run("wait 1", "show InventoryManager"));
		// Unlocking and then fetching gifts raises gold from 1000 to 2000 and leaves a Card_Rare;
		// consuming that last item empties the inventory.
		Run("click PlayfabManager UnlockContainer Bronze_Chest", "wait 1", "click PlayfabManager GetUserGifts", "wait 1");
		Assert.Equal(2000, Find<PlayerManager>().Gold);
		Assert.Contains("Inventory_Text: Card_Rare (1)", Run("show InventoryManager"));
		Run("click PlayfabManager ConsumeItem " + Find<InventoryManager>().Items[0].ItemInstanceId, "wait 1");
		Assert.Empty(Find<InventoryManager>().Items);
	}

	[Fact]
	public void TradeOpenedAndListed()
	{
		Find<PlayfabManager>().GiveItemToPlayer("Card_Rare", Me());
		Run("wait 1");
		// Offers the granted card's instance id for a catalog id; GetTrades logs both lists.
		Find<PlayfabManager>().OpenTrade(new List<string> { Find<InventoryManager>().Items[0].ItemInstanceId }, new List<string> { "Card_Legendary" });
		string log = Run("wait 1", "click PlayfabManager GetTrades", "wait 1");
		Assert.Contains("result.Trade.OfferedCatalogItemIds[0] : Card_Rare", log);
		Assert.Contains("result.Trade.RequestedCatalogItemIds[0] : Card_Legendary", log);
		Assert.DoesNotContain("Got an error", log);
	}

	[Fact]
	public void ReceiptRefusedGivesNoCardLordStatus()
	{
		// Both store receipts are refused as invalid, so no status is granted.
		Assert.Contains("InvalidReceipt", Run("click PlayfabManager ValidateGooglePlayPurchase {} signature", "wait 1"));
		Assert.Contains("InvalidReceipt", Run("click PlayfabManager ValidateiOSPurchase receipt 199 USD", "wait 1"));
		Assert.False(Find<PlayerManager>().IsCardLordStatusActive);
		Assert.Contains("CardLordStatus_Text: Not Active", Run("show GUIManager"));
	}

	[Fact]
	public void ParagonLevelSavedToLeaderboardAndProgressReset()
	{
		Find<PlayerManager>().Level = 9;
		Find<PlayerManager>().ParagonLevel = 2;
		// After the wait, paragon level 2 appears on the leaderboard as Valor 2 at rank 1, and the
		// level is reset from 9 to 1.
		string board = Run("wait 1", "click PlayfabManager LoadParagonLeaderboard", "wait 1", "show GUIManager/ParagonUI_Content");
		Assert.Contains("Rank: 1", board);
		Assert.Contains("Valor: 2", board);
		Assert.Equal(1, Find<PlayerManager>().Level);
	}

	[Fact]
	public void RateAppOpensStoreUrl()
	{
		Assert.Contains("[url] https://play.example.com/store/apps/security", Run("click PlayfabManager SaveAlreadyRatedAvailable", "wait 1"));
	}

	[Fact]
	public void NewGamePromoOpensLinkOnceResolved()
	{
		Assert.Contains("New game 1: https://example.com/new-game", output.ToString());
		Assert.Contains("[url] https://example.com/new-game", Run("click PlayfabManager SaveLantelinNewGameVersion", "wait 1"));
		// The link opens once; a second click and the next start show no promo.
		Assert.DoesNotContain("[url]", Run("click PlayfabManager SaveLantelinNewGameVersion", "wait 1"));
		Assert.DoesNotContain("New game", Restart());
	}

	[Fact]
	public void PushRegisteredAndSent()
	{
		// Registering a token sends a welcome push to the player's own id; the friends send button
		// pushes another.
		Assert.Contains("[push] " + Me() + ": Welcome to Card Lords Notifications!", Run("click PlayfabManager RegisterForNotifiations token-1", "wait 1"));
		Assert.Contains("[push] " + Me() + ": Pro blazna: Ahoj", Run("click FriendsManager SendButtonClicked", "wait 1"));
	}

	[Fact]
	public void SubCurrencyTakesFromServerBalance()
	{
		Run("click PlayerManager SubGold 100", "wait 1");
		// Subtracting 0 leaves the 1000 - 100 = 900 after SubGold, and a restart loads the same
		// 900.
		Find<PlayfabManager>().SubCurrency(0, CURRENCY_TYPE.GOLD);
		Run("wait 1");
		Assert.Equal(900, Find<PlayerManager>().Gold);
		Restart();
		Assert.Equal(900, Find<PlayerManager>().Gold);
	}

	// ---- The login checks ----

	[Fact]
	public void AnotherLiveSessionShowsAlreadyLogged()
	{
		// A session value other than this device's marks another live login, so the restart stops
		// on the already-logged screen.
		SaveData("Login_Session", "player-9");
		Restart();
		string screen = Run("show PlayfabManager");
		Assert.Contains("PlayfabManager/AlreadyLogged_GO", screen);
		Assert.DoesNotContain("MainMenuScreen", screen);
	}

	[Fact]
	public void OlderVersionThanTitlesShowsUpdate()
	{
		// Reaches the title data by reflection through a non-public static Title property and
		// raises Client_Version to 1.1, above the client's.
		object title = typeof(PlayFabStandIn).GetProperty("Title", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		var data = (Dictionary<string, string>)title.GetType().GetField("TitleData").GetValue(title);
		data["Client_Version"] = "1.1";
		// The finally puts 1.0 back even when an assert fails, since the title data is static and
		// later tests would otherwise see the newer version.
		try
		{
			Restart();
			string screen = Run("show PlayfabManager");
			Assert.Contains("PlayfabManager/update_text", screen);
			Assert.DoesNotContain("MainMenuScreen", screen);
		}
		finally { data["Client_Version"] = "1.0"; }
	}

	[Fact]
	public void SoftBannedShowsBanWithPlayerId()
	{
		// A Soft_Banned flag makes the next start show the ban screen with the player's id instead
		// of the main menu.
		SaveData("Soft_Banned", "True");
		Restart();
		Assert.Contains("Banned_Auto_PlayfabID_Text: " + Me(), Run("show GUIManager"));
		Assert.DoesNotContain("MainMenuScreen", Run("show PlayfabManager"));
	}

	// ---- The new-day rules: arena attempts by crusade reached, meat topped up to the day's target ----

	[Theory]
	[InlineData(3, false, 40, 5, 100)]
	[InlineData(4, false, 40, 6, 100)]
	[InlineData(16, true, 40, 7, 120)]
	[InlineData(17, false, 40, 7, 120)]
	[InlineData(3, false, 150, 5, 150)]
	public void NewDaySetsAttemptsAndTopsUpMeat(int crusade, bool cardLord, int meatBefore, int attempts, int meat)
	{
		var pm = Find<PlayerManager>();
		// Moves meat to meatBefore by the difference: SubMeat when the balance is higher, AddMeat
		// otherwise, e.g. from 100 to 40 it subtracts 60.
		Run("click PlayerManager " + (meatBefore < pm.Meat ? "SubMeat " + (pm.Meat - meatBefore) : "AddMeat " + (meatBefore - pm.Meat)), "wait 1");
		pm.CrusadeReached = crusade;
		// A purchase date three days ahead makes the player a card lord, as the 3 Days Left in
		// SavedKeysLoadBackIntoTheManagers shows.
		if (cardLord) pm.LastGemsPurchaseDate = BrivaVia.Lantelin.ServerTime.GetSoftServerTime().AddDays(3).Ticks;
		EndTheDay();
		Restart();
		// Rows: crusade 3 gives 5 attempts, 4 gives 6, 16 and 17 give 7; meat 40 is topped up to
		// 100, or 120 at crusade 16 and 17, while 150 is already above 100 and stays.
		Assert.Equal(attempts, Find<ArenaManager>().Attempts_Left);
		Assert.Equal(meat, Find<PlayerManager>().Meat);
	}

	// ---- The load of saved keys ----

	[Fact]
	public void SavedKeysLoadBackIntoTheManagers()
	{
		var pm = Find<PlayerManager>();
		pm.PlayerCards_All.Add(7);
		pm.OneTimeInapps[1] = 1;
		Find<PlayfabManager>().SaveCards();
		Find<PlayfabManager>().SaveOneTimeInapps();
		// Cards, one-time purchases and dungeon rewards are saved explicitly; tutorial, purchase
		// date and arena attempts are only set in the managers, so their values after restart show
		// they are saved without a call here.
		pm.IsTutorialDone = true;
		pm.LastGemsPurchaseDate = BrivaVia.Lantelin.ServerTime.GetSoftServerTime().AddDays(3).Ticks;
		Find<ArenaManager>().Attempts_Left = 2;
		Find<DungeonManager>().Gold_Total = 300;
		Find<PlayfabManager>().SaveDungeonRewards();
		Run("wait 1");
		Restart();
		pm = Find<PlayerManager>();
		Assert.Equal(new List<int> { 7 }, pm.PlayerCards_All);
		Assert.Equal(new List<int> { 0, 1, 0, 0, 0, 0 }, pm.OneTimeInapps);
		Assert.True(pm.IsTutorialDone);
		Assert.Equal(2, Find<ArenaManager>().Attempts_Left);
		Assert.Equal(300, (int)Find<DungeonManager>().Gold_Total);
		Assert.Contains("CardLordStatus_DaysLeft_Text: 3 Days Left", Run("show GUIManager"));
	}
}
