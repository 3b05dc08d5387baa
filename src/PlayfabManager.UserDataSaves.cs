/*
 * Persists single pieces of player progress to PlayFab user data, one public method per setting or
 * group of settings. Every save method follows the same path: it builds an UpdateUserDataRequest
 * with Public permission, copies current values from the PlayerManager, MapManager, ArenaManager
 * or FriendsManager singletons into its Data dictionary as strings, shows SavingScreen, and sends
 * the request. Each method has its own success callback, which hides SavingScreen and, for a few
 * saves, runs a follow-up step that must wait until the server has stored the value. Failures of
 * every save go to the shared OnPlayFabError handler.
 */
using PlayFab;
using System.Collections.Generic;
using UnityEngine;
using PlayFab.ClientModels;
public partial class PlayfabManager : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser {
    /// <summary>
    /// Writes the full card collection and the current deck in one request, so the server never
    /// holds a deck from one save next to a collection from another.
    /// </summary>
    public void SaveCards() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        // Public permission lets other players read these keys through GetUserData with this
        // player's id. Every save method in this class uses the same setting.
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
		request.Data.Add("PlayerCards_All", PlayerManager.instance.PlayerCards_All_string);
		request.Data.Add("PlayerCards_Deck", PlayerManager.instance.PlayerCards_Deck_string);
        // SavingScreen is a single shared object. With two saves in flight, the first success
        // callback hides it while the other request is still pending.
        SavingScreen.SetActive(true);
        // UpdateUserData writes only the keys listed in Data. Any other user-data keys already on
        // the server are left unchanged.
        PlayFabClientAPI.UpdateUserData(request, SaveCardsCallback, OnPlayFabError);
    }

    /// <summary>
    /// Runs only when PlayFab reports success. The error path goes to OnPlayFabError, so hiding the
    /// screen on failure depends on that handler.
    /// </summary>
    private void SaveCardsCallback(UpdateUserDataResult result) {
        SavingScreen.SetActive(false);
    }

	/// <summary>
	/// Sends the one-time in-app purchase record as a single preformatted string from the
	/// PlayerManager.
	/// </summary>
	public void SaveOneTimeInapps() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		request.Data.Add("OneTimeInapps", PlayerManager.instance.OneTimeInapps_string);
		SavingScreen.SetActive(true);
		PlayFabClientAPI.UpdateUserData(request, SaveOneTimeInappsCallback, OnPlayFabError);
	}

	private void SaveOneTimeInappsCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// The value is stored as the result of ToString, so whatever reads the Ticket_Shards key back
	/// must parse that text into its original type.
	/// </summary>
	public void SaveTicketShards() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        // Adding data after SetActive makes no difference: nothing is sent until UpdateUserData is
        // called.
        request.Data.Add("Ticket_Shards", PlayerManager.instance.TicketShards.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveTicketShardsCallback, OnPlayFabError);
	}

	private void SaveTicketShardsCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	public void SaveFriendReferralReached() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("FriendReferralReached", PlayerManager.instance.FriendReferralReached.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveFriendReferralReachedCallback, OnPlayFabError);
	}

	private void SaveFriendReferralReachedCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// Level and experience go in one request so they are written together and cannot be stored out
	/// of step with each other.
	/// </summary>
	public void SavePlayerLevelAndExp() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        // Dictionary.Add throws if a key is already present. Each save method therefore adds a
        // given key only once.
        request.Data.Add("Player_Level", PlayerManager.instance.Level.ToString());
		request.Data.Add("Player_Exp", PlayerManager.instance.Exp.ToString());
		PlayFabClientAPI.UpdateUserData(request, SavePlayerLevelAndExpCallback, OnPlayFabError);
	}

	private void SavePlayerLevelAndExpCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// Stores the Already5GemsDraw flag under the Already_5Gems_Draw key.
	/// </summary>
	public void SaveAlready5GemsDraw() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Already_5Gems_Draw", PlayerManager.instance.Already5GemsDraw.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlready5GemsDrawCallback, OnPlayFabError);
	}

	private void SaveAlready5GemsDrawCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	public void SaveAlreadyMadePurchase() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Already_Made_Purchase", PlayerManager.instance.AlreadyMadePurchase.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlreadyMadePurchaseCallback, OnPlayFabError);
	}

	private void SaveAlreadyMadePurchaseCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// The value comes from ArenaManager rather than PlayerManager, but it is saved under the same
	/// player's user data like the other keys.
	/// </summary>
	public void SaveAlreadyArenaRewardClaimed() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        // The key name differs from the field name. A loader must look for Already_Arena_Claimed.
        request.Data.Add("Already_Arena_Claimed", ArenaManager.instance.Already_Reward_Claimed.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlreadyArenaRewardClaimedCallback, OnPlayFabError);
	}

	private void SaveAlreadyArenaRewardClaimedCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// The stored key is Already_FriendReferralAlreadySent, and it must be matched exactly when the
	/// value is read back.
	/// </summary>
	public void SaveAlreadyFriendReferralSent() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Already_FriendReferralAlreadySent", PlayerManager.instance.FriendReferralAlreadySent.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlreadyFriendReferralSentCallback, OnPlayFabError);
	}

	private void SaveAlreadyFriendReferralSentCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// Saves the BuddyCoinsAlreadySent flag under the Already_SentBuddyCoins key.
	/// </summary>
	public void SaveAlreadyBuddyCoinsSent() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		SavingScreen.SetActive(true);
		request.Data.Add("Already_SentBuddyCoins", PlayerManager.instance.BuddyCoinsAlreadySent.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlreadyBuddyCoinsSentCallback, OnPlayFabError);
	}

	private void SaveAlreadyBuddyCoinsSentCallback(UpdateUserDataResult result)
	{
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// The rated flag is saved first, and the store page opens only after the save succeeds.
	/// </summary>
	public void SaveAlreadyRatedAvailable() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Already_Rated", PlayerManager.instance.AlreadyRated.ToString());
		PlayFabClientAPI.UpdateUserData(request, SaveAlreadyRatedAvailableCallback, OnPlayFabError);

	}

	/// <summary>
	/// If the save fails, the success callback does not run, so the link is not opened.
	/// </summary>
	private void SaveAlreadyRatedAvailableCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
		// Opens the URL returned by GetLink in the device's default handler. That can take the
		// player out of the app, which is why the flag is written to the server beforehand.
		Application.OpenURL(GetLink());
	}

	/// <summary>
	/// Records tutorial completion under Is_Tutorial_Done.
	/// </summary>
	public void IsTutorialDoneSave() {
		UpdateUserDataRequest request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		SavingScreen.SetActive(true);
		request.Data.Add("Is_Tutorial_Done", PlayerManager.instance.IsTutorialDone.ToString());
		PlayFabClientAPI.UpdateUserData(request, IsTutorialDoneSaveCallback, OnPlayFabError);

	}

	private void IsTutorialDoneSaveCallback(UpdateUserDataResult result) {
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// Returns the GooglePlayURL field unchanged. It is used only by the rating flow above.
	/// </summary>
	string GetLink() {

		return GooglePlayURL;

	}

    /// <summary>
    /// Saves FreeSpinAvailable under Free_Spin_Available.
    /// </summary>
    public void SaveFreeSpinAvailable() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Free_Spin_Available", PlayerManager.instance.FreeSpinAvailable.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveFreeSpinAvailableCallback, OnPlayFabError);

    }

    private void SaveFreeSpinAvailableCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Logs once before the request and once in the callback, so the log shows whether a
    /// Dungeon_For_Free save reached the success path.
    /// </summary>
    public void SaveDungeonForFree()
    {
        Debug.Log("Ukladam Dungeon For Free");
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Dungeon_For_Free", PlayerManager.instance.IsDungeonForFree.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveDungeonForFreeCallback, OnPlayFabError);

    }

    private void SaveDungeonForFreeCallback(UpdateUserDataResult result)
    {
        Debug.Log("Dungeon For Free ulozeno");
        SavingScreen.SetActive(false);
    }

    public void SaveIsBazaarAdAvailable()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Is_BazaarAdAvailable", PlayerManager.instance.IsBazaarAdAvailable.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveIsBazaarAdAvailableCallback, OnPlayFabError);

    }

    private void SaveIsBazaarAdAvailableCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Saves IsGuildmaster under the Is_Guildmaster key.
    /// </summary>
    public void SaveIsGuildmaster() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Is_Guildmaster", PlayerManager.instance.IsGuildmaster.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveIsGuildmasterCallback, OnPlayFabError);

    }

    private void SaveIsGuildmasterCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// The value comes from the CardLordsStatusRefund field, while the key is named
    /// CardLords_Refund_Claimed.
    /// </summary>
    public void SaveCardLordsRefundClaimed()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("CardLords_Refund_Claimed", PlayerManager.instance.CardLordsStatusRefund.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveCardLordsRefundClaimedCallback, OnPlayFabError);

    }

    private void SaveCardLordsRefundClaimedCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Saves Guild_CrusadeLevel under a key of the same name.
    /// </summary>
    public void SaveGuildCrusadeLevel() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Guild_CrusadeLevel", PlayerManager.instance.Guild_CrusadeLevel.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveGuildCrusadeLevelCallback, OnPlayFabError);

    }

    private void SaveGuildCrusadeLevelCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    public void SaveCrusadeReached() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("CrusadeReached", PlayerManager.instance.CrusadeReached.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveCrusadeReachedCallback, OnPlayFabError);

    }

    private void SaveCrusadeReachedCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Saves difficulty progress together with the maximum map level in one request.
    /// </summary>
    public void SaveDiffReached() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("DiffReached", MapManager.instance.DiffReached_string.ToString());
        // Max_Level_Reached is also written by SaveMaxLevelReached. Both read the same
        // PlayerManager field, and the later successful write is the one the server keeps.
        request.Data.Add("Max_Level_Reached", PlayerManager.instance.MaxMapLevel_reached.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveDiffReachedCallback, OnPlayFabError);

    }

    private void SaveDiffReachedCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Stores the chests-opened record from MapManager under ChestsOpened.
    /// </summary>
    public void SaveChestsOpened() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("ChestsOpened", MapManager.instance.ChestsOpene_string.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveChestsOpenedCallback, OnPlayFabError);

    }

    private void SaveChestsOpenedCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }
    
    
    /// <summary>
    /// Saves the remaining arena attempts from ArenaManager under Arena_Attempts_Left.
    /// </summary>
    public void SaveArenaAttemptsLeft() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Arena_Attempts_Left", ArenaManager.instance.Attempts_Left.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveArenaAttemptsLeftCallback, OnPlayFabError);

    }

    private void SaveArenaAttemptsLeftCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// The date is stored as the text returned by ToString, so reading it back needs a parse that
    /// matches that text form.
    /// </summary>
    public void SaveLastGemPurchaseDate() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("LastGemsPurchaseDate", PlayerManager.instance.LastGemsPurchaseDate.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveLastGemPurchaseDateCallback, OnPlayFabError);
    }

    private void SaveLastGemPurchaseDateCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Saves the Lantelin_NewGame_Version value. The link is opened and the entry resolved only
    /// after the server accepts it.
    /// </summary>
    public void SaveLantelinNewGameVersion()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Lantelin_NewGame_Version", PlayerManager.instance.Lantelin_NewGame_Version.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveLantelinNewGameVersionCallback, OnPlayFabError);
    }

    /// <summary>
    /// Order matters: the link is opened first, then the current entry is marked resolved. Both
    /// steps run only on a successful save, so a failed save leaves the entry unresolved.
    /// </summary>
    private void SaveLantelinNewGameVersionCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
        BrivaVia.Lantelin.Social.Server.NewGame.OpenNewGameLink();
        BrivaVia.Lantelin.Social.Server.NewGame.SetCurrentNewGameAsResolved();
    }

    /// <summary>
    /// Writes only Max_Level_Reached, for callers that do not also need to save difficulty
    /// progress.
    /// </summary>
    public void SaveMaxLevelReached()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Max_Level_Reached", PlayerManager.instance.MaxMapLevel_reached.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveMaxLevelCallback, OnPlayFabError);
    }

    private void SaveMaxLevelCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// The value is the Items_string of FriendsManager's SouveniersAvailable, already a string, so
    /// it is added without conversion.
    /// </summary>
    public void SaveSouveniersAvailable() {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("SouveniersAvailable", FriendsManager.instance.SouveniersAvailable.Items_string);
        PlayFabClientAPI.UpdateUserData(request, SaveSouveniersAvailableCallback, OnPlayFabError);
    }

    private void SaveSouveniersAvailableCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Saving the paragon level drives the paragon reset. The leaderboard submission and the data
    /// reset wait until this save succeeds.
    /// </summary>
    public void SaveParagonLevel()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("ParagonLevel", PlayerManager.instance.ParagonLevel.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveParagonLevelCallback, OnPlayFabError);
    }

    /// <summary>
    /// The success callback hides the screen, submits the paragon level to the leaderboards and
    /// then resets player data. On failure none of these steps runs, so the player's data is not
    /// reset.
    /// </summary>
    private void SaveParagonLevelCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
        // Runs before the reset so that the leaderboard submission happens while the pre-reset
        // player data is still in place.
        SaveParagonLevelToLeaderboards();
        // Called through instance rather than directly on this object.
        instance.ResetPlayerDataForParagon();
    }

    /// <summary>
    /// Saves all three daily tasks, each with an availability key and a progress key, six keys in
    /// one request.
    /// </summary>
    public void SaveDailyTasks()
    {
        Debug.Log("chtel bych ulozit daily tasks!");
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        // Each availability and progress pair goes into the same request, so a task's flag and
        // counter are always written together.
        request.Data.Add("DailyTask_COLLECT_TRIBUTE_available", PlayerManager.instance.DailyTaskAvailable_CollectTribute.ToString());
        request.Data.Add("DailyTask_COLLECT_TRIBUTE_progress", PlayerManager.instance.DailyTaskProgress_CollectTribute.ToString());
        request.Data.Add("DailyTask_DRAW_CARDS_available", PlayerManager.instance.DailyTaskAvailable_DrawCard.ToString());
        request.Data.Add("DailyTask_DRAW_CARDS_progress", PlayerManager.instance.DailyTaskProgress_DrawCards.ToString());
        request.Data.Add("DailyTask_UPGRADE_CREATURE_available", PlayerManager.instance.DailyTaskAvailable_Upgrade.ToString());
        request.Data.Add("DailyTask_UPGRADE_CREATURE_progress", PlayerManager.instance.DailyTaskProgress_UpgradeCreature.ToString());
        // Here the screen is shown only after all six keys are added. The visible effect matches
        // the other methods, because the request is sent on the next line.
        SavingScreen.SetActive(true);
        PlayFabClientAPI.UpdateUserData(request, SaveDailyTasksCallback, OnPlayFabError);
    }

    /// <summary>
    /// Hides the saving screen. It takes no other action, so a failed daily-task save is reported
    /// only through OnPlayFabError.
    /// </summary>
    private void SaveDailyTasksCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }
}
