/*
 * Holds the player's balances, progress and daily flags as one scene singleton that the other
 * managers read and change. A saved value has two ways in: the login writes its lowercase field
 * quietly, while any later assignment through the property also calls a PlayfabManager save
 * method, even when the value is unchanged. The card and in-app lists arrive as text that is only
 * parsed when a Loadup method runs, so the setter and then the Loadup must both be called before
 * the lists are read. Card Lord status is worked out from a stored end time and the server clock,
 * and the result is written straight into GUIManager's labels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BrivaVia.Lantelin;

/// <summary>
/// The player's state: currencies, progress and daily flags. Currencies follow the server: Add* and
/// Sub* send the change and the balance comes back in PlayfabManager's callback. A value that
/// PlayfabManager saves to user data is a property whose setter saves it; its public lowercase
/// field is what the login fills in, without saving.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    // Inspector values
    public string Arena_Leadderboard_Name = "Arena_ValorArena_Session_9";
    public int DUNGEON_ENTRY_FEE = 20;
    public int MAX_DAILY_PROGRESS_COLLECT_TRIBUTE = 3;
    public int MAX_DAILY_PROGRESS_DRAW_CARDS = 5;
    public int MAX_DAILY_PROGRESS_UPGRADE_CREATURE = 3;
    /// <summary>
    /// A multiplier, not a percentage: GUIManager.RefreshGemBonusText shows BonusGems - 1 plus 5%
    /// per friend referral. For example, 1.2 with 2 referrals shows "+30% Gems".
    /// </summary>
    public float BonusGems = 1f;
    public bool IsArenaEnabled = true;
    public bool IsGuildEnabled = true;

    public string Name;

    // Balances as the server last reported them.
    public int Gold;
    /// <summary>
    /// The gem balance; SetupStartingCurrency fills it from its gems argument, and AddGems and
    /// SubGems change it on the server.
    /// </summary>
    public int Diamonds;
    public int Dust;
    public int Ticket;
    public int Meat;
    /// <summary>
    /// GUIManager.RefreshEvolveButton enables evolving when any one of these five shard counts
    /// reaches 20.
    /// </summary>
    public int ShardRare;
    public int ShardEpic;
    public int ShardLegendary;
    public int ShardMythical;
    public int ShardPrimal;
    public int BuddyCoins;

    public bool GemReward_Available_LOGIN_REWARD;
    public bool IsCardLordStatusActive;

    /// <summary>
    /// GameManager.StartBattle copies this list as the opponent's deck, so it must be set before a
    /// battle starts.
    /// </summary>
    public List<int> EnemyCards_Deck = new List<int>();
    public List<int> PlayerCards_All = new List<int>();
    /// <summary>
    /// StartNewBattle fights with a copy of this list; a guild war passes another deck instead.
    /// </summary>
    public List<int> PlayerCards_Deck = new List<int>();
    /// <summary>
    /// Indexed like GUIManager.OneTimeInapps_GO. A nonzero entry hides that pack's double-gems
    /// mark, while 0 or a missing index keeps it shown.
    /// </summary>
    public List<int> OneTimeInapps = new List<int>();

    static PlayerManager _instance;

    /// <summary>
    /// Looked up lazily and cached. Unity's null check also treats a destroyed object as null, so a
    /// new lookup runs after the object is destroyed, and the result is null if the scene has none.
    /// </summary>
    public static PlayerManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<PlayerManager>();
            }

            return _instance;
        }
    }

    #region Saved values

    // Valor is the arena statistic, saved to its leaderboard.
    public int valor;
    public int Valor
    {
        get { return valor; }
        // Each assignment sends a leaderboard save, so several changes are cheaper as one
        // assignment of the final value.
        set { valor = value; PlayfabManager.instance.SaveValorToLeaderboards(); }
    }

    public int level = 1;
    /// <summary>
    /// Level and Exp share SavePlayerLevelAndExp, so setting both in a row saves twice.
    /// </summary>
    public int Level
    {
        get { return level; }
        set { level = value; PlayfabManager.instance.SavePlayerLevelAndExp(); }
    }

    public int exp;
    public int Exp
    {
        get { return exp; }
        set { exp = value; PlayfabManager.instance.SavePlayerLevelAndExp(); }
    }

    public int ticketShards;
    public int TicketShards
    {
        get { return ticketShards; }
        set { ticketShards = value; PlayfabManager.instance.SaveTicketShards(); }
    }

    // The sign-up calendar: the day reached and whether its reward is still to collect.
    public int signup_Day;
    /// <summary>
    /// Signup_Day and IsCollectable_Singup_Day share SaveSignupDay.
    /// GameManager.SignupRewardCollected clears the collectable flag through this property, which
    /// saves it.
    /// </summary>
    public int Signup_Day
    {
        get { return signup_Day; }
        set { signup_Day = value; PlayfabManager.instance.SaveSignupDay(); }
    }

    public bool isCollectable_Singup_Day;
    public bool IsCollectable_Singup_Day
    {
        get { return isCollectable_Singup_Day; }
        set { isCollectable_Singup_Day = value; PlayfabManager.instance.SaveSignupDay(); }
    }

    public int friendReferralReached;
    /// <summary>
    /// Each referral adds 0.05 to the gem bonus that GUIManager displays.
    /// </summary>
    public int FriendReferralReached
    {
        get { return friendReferralReached; }
        set { friendReferralReached = value; PlayfabManager.instance.SaveFriendReferralReached(); }
    }

    public bool already5GemsDraw;
    public bool Already5GemsDraw
    {
        get { return already5GemsDraw; }
        set { already5GemsDraw = value; PlayfabManager.instance.SaveAlready5GemsDraw(); }
    }

    public bool alreadyMadePurchase;
    /// <summary>
    /// While this is false, GUIManager appends ", first purchase x2" to the gem bonus text.
    /// </summary>
    public bool AlreadyMadePurchase
    {
        get { return alreadyMadePurchase; }
        set { alreadyMadePurchase = value; PlayfabManager.instance.SaveAlreadyMadePurchase(); }
    }

    public bool friendReferralAlreadySent;
    public bool FriendReferralAlreadySent
    {
        get { return friendReferralAlreadySent; }
        set { friendReferralAlreadySent = value; PlayfabManager.instance.SaveAlreadyFriendReferralSent(); }
    }

    public bool buddyCoinsAlreadySent;
    /// <summary>
    /// While this is true, PlayerDeckInfoWindow shows the buddy-coin button but disables it.
    /// </summary>
    public bool BuddyCoinsAlreadySent
    {
        get { return buddyCoinsAlreadySent; }
        set { buddyCoinsAlreadySent = value; PlayfabManager.instance.SaveAlreadyBuddyCoinsSent(); }
    }

    // Saving it opens the store page (SaveAlreadyRatedAvailable's callback).
    public bool alreadyRated;
    public bool AlreadyRated
    {
        get { return alreadyRated; }
        set { alreadyRated = value; PlayfabManager.instance.SaveAlreadyRatedAvailable(); }
    }

    public bool isTutorialDone;
    public bool IsTutorialDone
    {
        get { return isTutorialDone; }
        set { isTutorialDone = value; PlayfabManager.instance.IsTutorialDoneSave(); }
    }

    public bool freeSpinAvailable;
    /// <summary>
    /// GUIManager.SpinClicked sets this to false before it pays the prize, and SetupSpinButton
    /// makes the spin button follow it.
    /// </summary>
    public bool FreeSpinAvailable
    {
        get { return freeSpinAvailable; }
        set { freeSpinAvailable = value; PlayfabManager.instance.SaveFreeSpinAvailable(); }
    }

    public bool isDungeonForFree;
    public bool IsDungeonForFree
    {
        get { return isDungeonForFree; }
        set { isDungeonForFree = value; PlayfabManager.instance.SaveDungeonForFree(); }
    }

    public bool isBazaarAdAvailable;
    public bool IsBazaarAdAvailable
    {
        get { return isBazaarAdAvailable; }
        set { isBazaarAdAvailable = value; PlayfabManager.instance.SaveIsBazaarAdAvailable(); }
    }

    public bool isGuildmaster;
    public bool IsGuildmaster
    {
        get { return isGuildmaster; }
        set { isGuildmaster = value; PlayfabManager.instance.SaveIsGuildmaster(); }
    }

    public int cardLordsStatusRefund;
    public int CardLordsStatusRefund
    {
        get { return cardLordsStatusRefund; }
        set { cardLordsStatusRefund = value; PlayfabManager.instance.SaveCardLordsRefundClaimed(); }
    }

    public int guild_CrusadeLevel;
    public int Guild_CrusadeLevel
    {
        get { return guild_CrusadeLevel; }
        set { guild_CrusadeLevel = value; PlayfabManager.instance.SaveGuildCrusadeLevel(); }
    }

    public int crusadeReached;
    public int CrusadeReached
    {
        get { return crusadeReached; }
        set { crusadeReached = value; PlayfabManager.instance.SaveCrusadeReached(); }
    }

    public int maxMapLevel_reached;
    public int MaxMapLevel_reached
    {
        get { return maxMapLevel_reached; }
        set { maxMapLevel_reached = value; PlayfabManager.instance.SaveMaxLevelReached(); }
    }

    // Ticks of the moment Card Lord status ends (before the one-time refund: of the last gem purchase).
    public long lastGemsPurchaseDate;
    public long LastGemsPurchaseDate
    {
        get { return lastGemsPurchaseDate; }
        set { lastGemsPurchaseDate = value; PlayfabManager.instance.SaveLastGemPurchaseDate(); }
    }

    // Saving it opens the new game's link and resolves that promo.
    public int lantelin_NewGame_Version;
    public int Lantelin_NewGame_Version
    {
        get { return lantelin_NewGame_Version; }
        set { lantelin_NewGame_Version = value; PlayfabManager.instance.SaveLantelinNewGameVersion(); }
    }

    // Saving it also updates the paragon leaderboard and resets the player's progress.
    public int paragonLevel;
    public int ParagonLevel
    {
        get { return paragonLevel; }
        set { paragonLevel = value; PlayfabManager.instance.SaveParagonLevel(); }
    }

    /// <summary>
    /// The three availability flags and three progress counters below share SaveDailyTasks, so
    /// resetting all six saves six times. GUIManager.UpdateDailyTasksProgress copies them into the
    /// DailyTask views.
    /// </summary>
    public bool dailyTaskAvailable_CollectTribute;
    public bool DailyTaskAvailable_CollectTribute
    {
        get { return dailyTaskAvailable_CollectTribute; }
        set { dailyTaskAvailable_CollectTribute = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    public bool dailyTaskAvailable_DrawCard;
    public bool DailyTaskAvailable_DrawCard
    {
        get { return dailyTaskAvailable_DrawCard; }
        set { dailyTaskAvailable_DrawCard = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    public bool dailyTaskAvailable_Upgrade;
    public bool DailyTaskAvailable_Upgrade
    {
        get { return dailyTaskAvailable_Upgrade; }
        set { dailyTaskAvailable_Upgrade = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    public int dailyTaskProgress_CollectTribute;
    public int DailyTaskProgress_CollectTribute
    {
        get { return dailyTaskProgress_CollectTribute; }
        set { dailyTaskProgress_CollectTribute = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    public int dailyTaskProgress_DrawCards;
    public int DailyTaskProgress_DrawCards
    {
        get { return dailyTaskProgress_DrawCards; }
        set { dailyTaskProgress_DrawCards = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    public int dailyTaskProgress_UpgradeCreature;
    public int DailyTaskProgress_UpgradeCreature
    {
        get { return dailyTaskProgress_UpgradeCreature; }
        set { dailyTaskProgress_UpgradeCreature = value; PlayfabManager.instance.SaveDailyTasks(); }
    }

    #endregion

    #region Lists kept as strings

    // The getters build "id;id;" from the lists; the setters only store the text, which the
    // Loadup methods parse.
    string playerCards_All_string = string.Empty;
    public string PlayerCards_All_string
    {
        // The getter reads the list, not the stored text. If "3;5;" is assigned and read back
        // before LoadupCardsListsFromStrings runs, the result is the old list's text.
        get { return PF_List.ToText(PlayerCards_All); }
        set { playerCards_All_string = value; }
    }

    string playerCards_Deck_string = string.Empty;
    public string PlayerCards_Deck_string
    {
        get { return PF_List.ToText(PlayerCards_Deck); }
        set { playerCards_Deck_string = value; }
    }

    string oneTimeInapps_string = string.Empty;
    public string OneTimeInapps_string
    {
        get { return PF_List.ToText(OneTimeInapps); }
        set { oneTimeInapps_string = value; }
    }

    /// <summary>
    /// FromText clears each list first, so this replaces the contents rather than appending to
    /// them. The stored text is kept, so a second call parses it again and drops any changes made
    /// to the lists since. Pieces that do not parse are skipped, so "3;x;5" gives [3, 5].
    /// </summary>
    public void LoadupCardsListsFromStrings()
    {
        PF_List.FromText(playerCards_All_string, PlayerCards_All);
        PF_List.FromText(playerCards_Deck_string, PlayerCards_Deck);
    }

    public void LoadupOneTimeInappsFromStrings()
    {
        // Must run before GUIManager.RefreshOneTimeInappsDisplay, or every pack's mark shows.
        PF_List.FromText(oneTimeInapps_string, OneTimeInapps);
    }

    #endregion

    /// <summary>
    /// Card Lord status is active while its end (LastGemsPurchaseDate) is ahead of the server time.
    /// </summary>
    public void SetDaysLeftOnCardLordStatus()
    {
        // The stored value is read as DateTime ticks. The default of 0 is DateTime.MinValue, which
        // leaves the time span negative and the status inactive.
        TimeSpan left = new DateTime(LastGemsPurchaseDate) - ServerTime.GetSoftServerTime();
        // A span of exactly zero counts as ended.
        IsCardLordStatusActive = left.Ticks > 0;

        // The days-left label is only hidden when the status is inactive, so its old text stays
        // behind it.
        GUIManager.instance.CardLordStatus_DaysLeft_Text.gameObject.SetActive(IsCardLordStatusActive);
        if (IsCardLordStatusActive)
        {
            GUIManager.instance.CardLordStatus_Text.text = "Active";
            GUIManager.instance.CardLordStatus_Text.color = Color.green;
            // Partial days round up, so 1.2 days shows "2 Days Left". Because an active status
            // always has time left, the label never shows 0.
            GUIManager.instance.CardLordStatus_DaysLeft_Text.text = Math.Ceiling(left.TotalDays) + " Days Left";
        }
        else
        {
            GUIManager.instance.CardLordStatus_Text.text = "Not Active";
            GUIManager.instance.CardLordStatus_Text.color = Color.red;
        }
    }

    /// <summary>
    /// The balances in the order of the currency codes GO, GE, DU, TI, ME, SR, SE, SL, SM, SP, BC.
    /// </summary>
    public void SetupStartingCurrency(int gold, int gems, int dust, int ticket, int meat, int shardRare, int shardEpic,
        int shardLegendary, int shardMythical, int shardPrimal, int buddyCoins)
    {
        // Plain assignments with no save, because these are the balances the server reported.
        Gold = gold;
        Diamonds = gems;
        Dust = dust;
        Ticket = ticket;
        Meat = meat;
        ShardRare = shardRare;
        ShardEpic = shardEpic;
        ShardLegendary = shardLegendary;
        ShardMythical = shardMythical;
        ShardPrimal = shardPrimal;
        BuddyCoins = buddyCoins;
    }

    /// <summary>
    /// None of these change the local balance, so Gold still holds the old amount right after
    /// AddGold.
    /// </summary>
    public void AddGold(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.GOLD); }
    public void AddGems(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.GEMS); }
    public void AddDust(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.DUST); }
    public void AddMeat(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.MEAT); }
    public void AddTicket(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.TICKET); }
    public void AddBuddyCoins(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.BUDDY_COINS); }
    public void AddRareShards(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.SHARD_RARE); }
    public void AddEpicShards(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.SHARD_EPIC); }
    public void AddLegendaryShards(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.SHARD_LEGENDARY); }
    public void AddMythicalShards(int amount) { PlayfabManager.instance.AddCurrency(amount, CURRENCY_TYPE.SHARD_MYTHICAL); }

    /// <summary>
    /// No balance check is made here; the amount goes to SubCurrency as given, so a caller that
    /// must not overdraw compares it with the local balance first.
    /// </summary>
    public void SubGold(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.GOLD); }
    public void SubGems(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.GEMS); }
    public void SubDust(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.DUST); }
    public void SubMeat(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.MEAT); }
    public void SubTicket(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.TICKET); }
    public void SubBuddyCoins(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.BUDDY_COINS); }
    public void SubRareShards(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.SHARD_RARE); }
    public void SubEpicShards(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.SHARD_EPIC); }
    public void SubLegendaryShards(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.SHARD_LEGENDARY); }
    public void SubMythicalShards(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.SHARD_MYTHICAL); }
    public void SubPrimalShards(int amount) { PlayfabManager.instance.SubCurrency(amount, CURRENCY_TYPE.SHARD_PRIMAL); }
}
