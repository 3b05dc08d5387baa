/*
 * Copies the player's saved PlayFab data into the game's singleton managers during login. It also
 * sends currency and save requests, and exchanges friend events through PlayFab shared groups
 * named "<PlayfabID>_FriendsShared". The title-data and user-data callbacks each set their own
 * done flag and then call EverythingIsLoaded. Events in the player's own group are read and
 * written with direct shared-group calls, while events in a friend's group go through the
 * StoreInfoInFriendSharedGroup cloud script action. Most requests show SavingScreen before they
 * are sent and hide it in their success callback.
 */
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia.Lantelin.Account;

public partial class PlayfabManager : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser
{
    /// <summary>
    /// Carries the friend's ID from GetBuddyCoinsRecieved to GetBuddyCoinsRecievedCallback, which
    /// receives only the group result; a later gift call replaces it.
    /// </summary>
    private string buddyCoinsFriendID;

    #region IPlayFabLoginParticipantTitle / IPlayFabLoginParticipantUser implementation

    public void TitleDataReceived(GetTitleDataResult result)
    {
        // Every group ID built below for the player's own group starts from this PlayfabID.
        PlayfabID = Login.PlayFabId;

        // Both login callbacks set their own flag and then call EverythingIsLoaded, so it is
        // reached once per callback, whichever arrives first.
        LoadTitleData_Done = true;
        EverythingIsLoaded();
    }

    /// <summary>
    /// Reads back every key that the Save* methods write. The login fills the fields behind the
    /// saving properties, so nothing is saved again; a missing key keeps the value as it is.
    /// </summary>
    public void UserDataReceived(GetUserDataResult result)
    {
        // Only keys the player has saved appear in this dictionary, so each read below supplies
        // its own fallback.
        Dictionary<string, UserDataRecord> data = result.Data;
        PlayerManager pm = PlayerManager.instance;

        // A new player has the default deck that the game gives anyone without a saved one, and every
        // gem pack's one-time doubling unused ("0" per pack).
        pm.PlayerCards_All_string = Text(data, "PlayerCards_All", string.Empty);
        pm.PlayerCards_Deck_string = Text(data, "PlayerCards_Deck", "5;12;13;19");
        string inapps = string.Empty;
        // Only the number of gem amounts matters, and the loop variable is unused. Three amounts
        // give "0;0;0;". A Unibill_RemoveAds must exist in the scene, or FindObjectOfType returns
        // null and the loop throws.
        foreach (int gems in FindObjectOfType<Unibill_RemoveAds>().gemsAmounts)
        {
            inapps = inapps + "0;";
        }
        pm.OneTimeInapps_string = Text(data, "OneTimeInapps", inapps);
        // Number and Flag fall back to the manager's current value, so a missing key keeps
        // whatever the manager already holds.
        pm.ticketShards = Number(data, "Ticket_Shards", pm.ticketShards);
        pm.friendReferralReached = Number(data, "FriendReferralReached", pm.friendReferralReached);
        pm.signup_Day = Number(data, "Signup_Day", pm.signup_Day);
        pm.isCollectable_Singup_Day = Flag(data, "Is_Signup_Day_Collectable", pm.isCollectable_Singup_Day);
        pm.level = Number(data, "Player_Level", pm.level);
        pm.exp = Number(data, "Player_Exp", pm.exp);
        pm.already5GemsDraw = Flag(data, "Already_5Gems_Draw", pm.already5GemsDraw);
        pm.alreadyMadePurchase = Flag(data, "Already_Made_Purchase", pm.alreadyMadePurchase);
        pm.friendReferralAlreadySent = Flag(data, "Already_FriendReferralAlreadySent", pm.friendReferralAlreadySent);
        pm.buddyCoinsAlreadySent = Flag(data, "Already_SentBuddyCoins", pm.buddyCoinsAlreadySent);
        pm.alreadyRated = Flag(data, "Already_Rated", pm.alreadyRated);
        pm.isTutorialDone = Flag(data, "Is_Tutorial_Done", pm.isTutorialDone);
        pm.freeSpinAvailable = Flag(data, "Free_Spin_Available", pm.freeSpinAvailable);
        pm.isDungeonForFree = Flag(data, "Dungeon_For_Free", pm.isDungeonForFree);
        pm.isBazaarAdAvailable = Flag(data, "Is_BazaarAdAvailable", pm.isBazaarAdAvailable);
        pm.isGuildmaster = Flag(data, "Is_Guildmaster", pm.isGuildmaster);
        pm.cardLordsStatusRefund = Number(data, "CardLords_Refund_Claimed", pm.cardLordsStatusRefund);
        pm.guild_CrusadeLevel = Number(data, "Guild_CrusadeLevel", pm.guild_CrusadeLevel);
        pm.crusadeReached = Number(data, "CrusadeReached", pm.crusadeReached);
        pm.maxMapLevel_reached = Number(data, "Max_Level_Reached", pm.maxMapLevel_reached);
        // Read with long.Parse rather than Number, because int.Parse would throw OverflowException
        // for a value above int.MaxValue.
        pm.lastGemsPurchaseDate = data.ContainsKey("LastGemsPurchaseDate") ? long.Parse(data["LastGemsPurchaseDate"].Value) : pm.lastGemsPurchaseDate;
        pm.lantelin_NewGame_Version = Number(data, "Lantelin_NewGame_Version", pm.lantelin_NewGame_Version);
        pm.paragonLevel = Number(data, "ParagonLevel", pm.paragonLevel);
        pm.dailyTaskAvailable_CollectTribute = Flag(data, "DailyTask_COLLECT_TRIBUTE_available", pm.dailyTaskAvailable_CollectTribute);
        pm.dailyTaskProgress_CollectTribute = Number(data, "DailyTask_COLLECT_TRIBUTE_progress", pm.dailyTaskProgress_CollectTribute);
        pm.dailyTaskAvailable_DrawCard = Flag(data, "DailyTask_DRAW_CARDS_available", pm.dailyTaskAvailable_DrawCard);
        pm.dailyTaskProgress_DrawCards = Number(data, "DailyTask_DRAW_CARDS_progress", pm.dailyTaskProgress_DrawCards);
        pm.dailyTaskAvailable_Upgrade = Flag(data, "DailyTask_UPGRADE_CREATURE_available", pm.dailyTaskAvailable_Upgrade);
        pm.dailyTaskProgress_UpgradeCreature = Number(data, "DailyTask_UPGRADE_CREATURE_progress", pm.dailyTaskProgress_UpgradeCreature);

        // Arena state lives on ArenaManager, but it is read from the same user data record as the
        // player fields.
        ArenaManager.instance.already_Reward_Claimed = Flag(data, "Already_Arena_Claimed", ArenaManager.instance.already_Reward_Claimed);
        ArenaManager.instance.attempts_Left = Number(data, "Arena_Attempts_Left", ArenaManager.instance.attempts_Left);

        // Unlike the numbers and flags above, a missing string key resets these fields to empty
        // instead of keeping their current value.
        MapManager.instance.DiffReached_string = Text(data, "DiffReached", string.Empty);
        MapManager.instance.ChestsOpene_string = Text(data, "ChestsOpened", string.Empty);

        GUIManager.instance.BazarPrizeIDs_string = Text(data, "BazarPrizeIDs", string.Empty);
        GUIManager.instance.BazarPrize_IsSouldOut_string = Text(data, "BazarPrizeIsSoldOut", string.Empty);
        GUIManager.instance.SpinPrizeIDs_string = Text(data, "SpinAwards_ID", string.Empty);

        // Without a saved list every souvenir is for sale ("0" per souvenir button).
        string souvenirs = string.Empty;
        // Same counting pattern as the gem packs: each SouvenirButton adds one "0;", and the
        // button itself is never read.
        foreach (SouvenirButton sb in FriendsManager.instance.SouvenirButtons)
        {
            souvenirs = souvenirs + "0;";
        }
        FriendsManager.instance.SouveniersAvailable.Items_string = Text(data, "SouveniersAvailable", souvenirs);

        // Dungeon reward totals: each missing key leaves the matching DungeonManager total
        // unchanged.
        DungeonManager dm = DungeonManager.instance;
        dm.Dungeon_Minions_string = Text(data, "Dungeon_Minions", string.Empty);
        dm.Gold_Total = Number(data, "Dungeon_Gold", dm.Gold_Total);
        dm.XP_Total = Number(data, "Dungeon_Exp", dm.XP_Total);
        dm.Dust_Total = Number(data, "Dungeon_Dust", dm.Dust_Total);
        dm.Gems_Total = Number(data, "Dungeon_Gems", dm.Gems_Total);
        dm.Ticket_Total = Number(data, "Dungeon_Ticket", dm.Ticket_Total);
        dm.Common_Total = Number(data, "Dungeon_Common", dm.Common_Total);
        dm.Uncommon_Total = Number(data, "Dungeon_Uncommon", dm.Uncommon_Total);
        dm.Rare_Total = Number(data, "Dungeon_Rare", dm.Rare_Total);
        dm.Epic_Total = Number(data, "Dungeon_Epic", dm.Epic_Total);
        dm.Legendary_Total = Number(data, "Dungeon_Legendary", dm.Legendary_Total);

        // Set only after every key above was read; a parse exception earlier leaves this flag
        // false and skips EverythingIsLoaded.
        GetUserData_Done = true;
        EverythingIsLoaded();
    }

    /// <summary>
    /// The stored string is returned as is. When the key is absent, the caller's fallback is
    /// returned.
    /// </summary>
    static string Text(Dictionary<string, UserDataRecord> data, string key, string absent)
    {
        return data.ContainsKey(key) ? data[key].Value : absent;
    }

    /// <summary>
    /// int.Parse throws FormatException on a stored value that is not a whole number, or
    /// OverflowException outside int range; nothing here catches either.
    /// </summary>
    static int Number(Dictionary<string, UserDataRecord> data, string key, int absent)
    {
        return data.ContainsKey(key) ? int.Parse(data[key].Value) : absent;
    }

    /// <summary>
    /// bool.Parse accepts "True" and "False" in any case, which matches what bool.ToString writes
    /// in the Save methods.
    /// </summary>
    static bool Flag(Dictionary<string, UserDataRecord> data, string key, bool absent)
    {
        return data.ContainsKey(key) ? bool.Parse(data[key].Value) : absent;
    }

    #endregion

    /// <summary>
    /// Adds to one virtual currency on the server. As in SubCurrency, the local balance changes only
    /// in the callback, and a zero or negative amount sends nothing.
    /// </summary>
    public void AddCurrency(int amount, CURRENCY_TYPE type)
    {
        // Zero or negative amounts return without any request or saving screen.
        if (amount > 0)
        {
            // The cast (int)type indexes the eleven codes below, so a type with value 2 sends
            // "GO"; a value of 11 or more throws IndexOutOfRangeException.
            AddUserVirtualCurrencyRequest request = new AddUserVirtualCurrencyRequest();
            // Codes in the order of CURRENCY_TYPE.
            request.VirtualCurrency = new string[] { "DU", "GE", "GO", "ME", "TI", "SR", "SE", "SL", "SM", "SP", "BC" }[(int)type];
            request.Amount = amount;
            SavingScreen.SetActive(true);
            PlayFabClientAPI.AddUserVirtualCurrency(request, SubCurrenciesCallback, OnPlayFabError);
        }
    }

    /// <summary>
    /// Writes the two signup keys that UserDataReceived reads back into signup_Day and
    /// isCollectable_Singup_Day.
    /// </summary>
    public void SaveSignupDay()
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        SavingScreen.SetActive(true);
        request.Data.Add("Signup_Day", PlayerManager.instance.Signup_Day.ToString());
        // The bool's ToString gives "True" or "False", which Flag can parse on the next login.
        request.Data.Add("Is_Signup_Day_Collectable", PlayerManager.instance.IsCollectable_Singup_Day.ToString());
        PlayFabClientAPI.UpdateUserData(request, SaveSignupDayCallback, OnPlayFabError);
    }

    void SaveSignupDayCallback(UpdateUserDataResult result)
    {
        // Only hides the saving screen; failures go to OnPlayFabError instead.
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Paragon starts the player's progress over: level, experience, crusade and the campaign map.
    /// </summary>
    public void ResetPlayerDataForParagon()
    {
        // Level and experience are set before SavePlayerLevelAndExp runs, so that call sees 1 and
        // 0.
        PlayerManager.instance.level = 1;
        PlayerManager.instance.exp = 0;
        SavePlayerLevelAndExp();
        PlayerManager.instance.CrusadeReached = 0;

        // SaveDiffReached also saves Max_Level_Reached.
        PlayerManager.instance.maxMapLevel_reached = 0;
        // Both collections are emptied before their Save calls, so the saves send the cleared
        // state.
        MapManager.instance.DiffReached.Clear();
        MapManager.instance.ChestsOpened.Clear();
        SaveDiffReached();
        SaveChestsOpened();
    }

    #region Friend events: shared group "<PlayfabID>_FriendsShared", key "<senderId>;<type>;", value "<name>;[<amount>]"

    // The login asks for the group more than once: it is looked up once, and created only when missing.
    bool friendEventsSharedDataChecked;

    public void CreateFriendEventsSharedData()
    {
        // The flag is set before the request, so even a failed lookup or creation is not retried
        // by later calls in this session.
        if (friendEventsSharedDataChecked) return;
        friendEventsSharedDataChecked = true;
        GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
        request.SharedGroupId = PlayfabID + "_FriendsShared";
        PlayFabClientAPI.GetSharedGroupData(request, FriendEventsSharedDataFoundCallback, FriendEventsSharedDataMissingCallback);
    }

    /// <summary>
    /// The group already exists, so there is nothing to create.
    /// </summary>
    void FriendEventsSharedDataFoundCallback(GetSharedGroupDataResult result)
    {
    }

    /// <summary>
    /// Any lookup error, not only a missing group, leads to a CreateSharedGroup attempt.
    /// </summary>
    void FriendEventsSharedDataMissingCallback(PlayFabError error)
    {
        CreateSharedGroupRequest request = new CreateSharedGroupRequest();
        request.SharedGroupId = PlayfabID + "_FriendsShared";
        SavingScreen.SetActive(true);
        PlayFabClientAPI.CreateSharedGroup(request, CreateFriendEventsSharedDataCallback, OnPlayFabError);
    }

    void CreateFriendEventsSharedDataCallback(CreateSharedGroupResult result)
    {
        SavingScreen.SetActive(false);
    }

    public void GetFriendsEventsSharedData()
    {
        GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
        request.SharedGroupId = PlayfabID + "_FriendsShared";
        // Only the event data is wanted, not the group's member list.
        request.GetMembers = false;
        SavingScreen.SetActive(true);
        PlayFabClientAPI.GetSharedGroupData(request, GetFriendsEventsSharedDataCallback, GetFriendsEventsSharedDataErrorCallback);
    }

    void GetFriendsEventsSharedDataErrorCallback(PlayFabError error)
    {
        // A new player's group is made after this first look (CreateFriendEventsSharedData): no events yet.
        SavingScreen.SetActive(false);
        // InvalidSharedGroupId just means there are no events yet; any other error goes to the
        // soft handler.
        if (error.Error != PlayFabErrorCode.InvalidSharedGroupId)
        {
            OnPlayFabErrorSoft(error);
        }
    }

    void GetFriendsEventsSharedDataCallback(GetSharedGroupDataResult result)
    {
        SavingScreen.SetActive(false);
        // The whole group result, holding every event key, is handed to FriendsManager to
        // interpret.
        FriendsManager.instance.ProcessEventsInFriendsSharedGroup(result);
    }

    /// <summary>
    /// For a friend "F1" and an event type whose value is 3, the key is "F1;3;".
    /// </summary>
    public void DeleteEvent(string friendPlayfabID, FriendEventEntry.EVENT_TYPE eventType)
    {
        // A null value deletes the key.
        SaveFriendEvent(friendPlayfabID + ";" + (int)eventType + ";", null);
    }

    /// <summary>
    /// Records how many buddy coins from this friend the player has claimed in all (BUDDY_COINS_CLAIMED).
    /// </summary>
    public void ClaimBuddyCoins(string friendPlayfabID, int claimedTotal)
    {
        // The value is the friend's stored name, then the running total. A name "N" and total 15
        // give "N;15".
        SaveFriendEvent(friendPlayfabID + ";" + (int)FriendEventEntry.EVENT_TYPE.BUDDY_COINS_CLAIMED + ";",
            FriendsManager.instance.BuddyCoinsPlayerName[friendPlayfabID] + ";" + claimedTotal);
    }

    // One event record in the player's own friend-events group.
    void SaveFriendEvent(string key, string value)
    {
        // Writes only into this player's own group; writing to a friend's group uses
        // StoreInfoInFriendSharedGroup instead.
        UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest();
        request.SharedGroupId = PlayfabID + "_FriendsShared";
        request.Permission = UserDataPermission.Public;
        request.Data = new Dictionary<string, string>();
        request.Data.Add(key, value);
        SavingScreen.SetActive(true);
        PlayFabClientAPI.UpdateSharedGroupData(request, SaveFriendEventCallback, OnPlayFabError);
    }

    void SaveFriendEventCallback(UpdateSharedGroupDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Sends a buddy coin gift: reads how many the friend has received from me in all
    /// (BUDDY_COINS_RECIEVED in the friend's group), then stores that total plus the gift there.
    /// </summary>
    public void GetBuddyCoinsRecieved(string friendPlayfabID, string myPlayfabID)
    {
        // The group read here belongs to the friend, not this player.
        GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
        request.SharedGroupId = friendPlayfabID + "_FriendsShared";
        // Asks for the single key this player writes in the friend's group, such as "P9;<type>;".
        request.Keys = new List<string> { myPlayfabID + ";" + (int)FriendEventEntry.EVENT_TYPE.BUDDY_COINS_RECIEVED + ";" };
        request.GetMembers = false;
        // Stored before the request is sent, so the callback can find the friend again.
        buddyCoinsFriendID = friendPlayfabID;
        SavingScreen.SetActive(true);
        PlayFabClientAPI.GetSharedGroupData(request, GetBuddyCoinsRecievedCallback, OnPlayFabError);
    }

    void GetBuddyCoinsRecievedCallback(GetSharedGroupDataResult result)
    {
        SavingScreen.SetActive(false);

        // Stays 0 when the friend has no such record yet, or when its value has fewer than two
        // items.
        int received = 0;
        foreach (KeyValuePair<string, SharedGroupDataRecord> record in result.Data)
        {
            PF_List value = new PF_List();
            value.Items_string = record.Value.Value;
            // Item index 1 is the running total. If it reads "10", the new stored total is 10 plus
            // BUDDY_COIN_GIFT_AMOUNT.
            if (value.GetItems_List().Count > 1)
            {
                received = int.Parse(value.GetItems_List()[1]);
            }
        }

        // Starts a second request, so SavingScreen, hidden above, is shown again by
        // StoreInfoInFriendSharedGroup.
        StoreInfoInFriendSharedGroup(buddyCoinsFriendID, FriendEventEntry.EVENT_TYPE.BUDDY_COINS_RECIEVED, PlayerManager.instance.Name + ";" + (received + FriendsManager.BUDDY_COIN_GIFT_AMOUNT), GetBuddyCoinsRecievedStoredCallback);
    }

    // One event record from this player in the friend's group ("<PlayfabID>;<type>;" = props), through the
    // server's StoreInfoInFriendSharedGroup action.
    void StoreInfoInFriendSharedGroup(string friendPlayfabID, FriendEventEntry.EVENT_TYPE eventType, string props, System.Action<RunCloudScriptResult> callback)
    {
        RunCloudScriptRequest request = new RunCloudScriptRequest();
        request.ActionId = "StoreInfoInFriendSharedGroup";
        // The JSON is built by hand, with each string part passed through EscapeJsonString. The
        // "PlayfabID" parameter carries the whole event key, so friend "F1", player "P9", type 2
        // and props "N;" give FriendPlayfabID "F1_FriendsShared", PlayfabID "P9;2;" and Props
        // "N;".
        request.ParamsEncoded = "{\"FriendPlayfabID\":\"" + EscapeJsonString(friendPlayfabID) + "_FriendsShared" + "\",\"PlayfabID\":\"" + EscapeJsonString(this.PlayfabID) + ";" + (int)eventType + ";" + "\",\"Props\":\"" + EscapeJsonString(props) + "\"}";
        SavingScreen.SetActive(true);
        // The caller's callback receives the result. It is responsible for hiding SavingScreen and
        // for any follow-up.
        PlayFabClientAPI.RunCloudScript(request, callback, OnPlayFabError);
    }

    void GetBuddyCoinsRecievedStoredCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// A player names the friend who brought them: the friend's group gets a REFERRAL_AWARDED event
    /// from this player, once per player.
    /// </summary>
    public void SendFriendReferral(string friendDisplayName)
    {
        // Stops before any request is made, so each player can send at most one referral through
        // this path.
        if (PlayerManager.instance.FriendReferralAlreadySent)
        {
            GUIManager.instance.ShowMessage("Referral already sent!");
            return;
        }

        GetUserCombinedInfoRequest request = new GetUserCombinedInfoRequest();
        request.TitleDisplayName = friendDisplayName;
        SavingScreen.SetActive(true);
        // The friend is found by display name. A failed lookup goes to
        // SendFriendReferralFailedCallback rather than the general error handler.
        PlayFabClientAPI.GetUserCombinedInfo(request, SendFriendReferralCallback, SendFriendReferralFailedCallback);
    }

    void SendFriendReferralCallback(GetUserCombinedInfoResult result)
    {
        // The props hold only this player's name with a trailing separator, and no amount.
        StoreInfoInFriendSharedGroup(result.PlayFabId, FriendEventEntry.EVENT_TYPE.REFERRAL_AWARDED, PlayerManager.instance.Name + ";", SendFriendReferralStoredCallback);
    }

    void SendFriendReferralStoredCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        // Marked as sent only after the cloud script succeeds. A failure leaves the flag
        // unchanged, so the player can try again.
        PlayerManager.instance.FriendReferralAlreadySent = true;
        GUIManager.instance.ShowMessage("Referral sent!");
    }

    void SendFriendReferralFailedCallback(PlayFabError error)
    {
        SavingScreen.SetActive(false);
        // An unknown display name gets a short message; every other error goes to the general
        // handler.
        if (error.Error == PlayFabErrorCode.AccountNotFound)
        {
            GUIManager.instance.ShowMessage("Player not found!");
        }
        else
        {
            OnPlayFabError(error);
        }
    }

    #endregion
}
