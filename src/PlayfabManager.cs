/*
 * Runs the player's session against PlayFab. Start triggers the package login, and the success
 * callback pulls inventory and account data, loads saved strings into the other managers, requests
 * a Photon chat token, and sets up notifications and the Facebook link state. Most server calls
 * follow one pattern: show SavingScreen, send a PlayFab request, and hide SavingScreen in the
 * success callback, with failures going to OnPlayFabError. Guild and volunteer changes go through
 * cloud script actions, whose JSON parameters are built by hand and escaped with EncodeJsonString,
 * or through a user statistic. A game-day clock calls StartNewDay on each new day; it resets the
 * daily flags, scales arena attempts and meat by crusade progress, and saves bazaar and daily task
 * data.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BrivaVia;
using BrivaVia.Lantelin;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Internal;
using PlayFab.DataModels;
using HutongGames.PlayMaker;
using PlayFab.GroupsModels;


using BrivaVia.Lantelin.Account;
using BrivaVia.Lantelin.Shop;
using BrivaVia.Lantelin.NextTimeChecker;
using BrivaVia.WizardUnited.Point;
using BrivaVia.WizardUnited.RateApp;
using BrivaVia.Lantelin.Shared.Prize;
using BrivaVia.Lantelin.Shared;
using BrivaVia.Lantelin.Cards;
using BrivaVia.Lantelin.Events;
using BrivaVia.Lantelin.Social;
using BrivaVia.WizardUnited.Offer;


public partial class PlayfabManager : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser
{
	/// <summary>
	/// Created in LoginUser and handed to the login package twice: once as its behavioural monitor
	/// and once as an inventory participant.
	/// </summary>
	private PlayerBehaviourMonitor monitor;

    public Button LinkFB_Button;
    /// <summary>
    /// Set by the link check or by a successful link; while it is true, LinkFacebookAccount does
    /// nothing.
    /// </summary>
    public Boolean IsFBAlreadyLinked;
    /// <summary>
    /// Becomes true only at the end of the full successful login branch in LoginSuccess.
    /// </summary>
    public Boolean UserLoggedAndPlayingGame;
    /// <summary>
    /// Filled by OnPhotonAuthenticationSuccess just before the chat client is asked to connect.
    /// </summary>
    public string PhotonAuthToken;

    public SocialPanel lantelinSocial;

    public TitleNewsItem News;


    public string Login_Desktop;
	public string Password_Desktop;
	string DeviceID;

	private bool LoadTitleData_Done;
	/// <summary>
	/// Set in the inventory callback only after the currencies have been applied, and just before
	/// EverythingIsLoaded is called.
	/// </summary>
	private bool GetUserInventory_Done;
	private bool GetUserData_Done;
	private bool GetAccountInfo_Done;

	public PlayMakerFSM ErrorText_FSM;
	public PlayMakerFSM AfterLogin_FSM;
	public PlayMakerFSM Deck_FSM;

	public GameObject AlreadyLogged_GO;

	public string GooglePlayURL;
	public string iOSURL;

	public float VERSION;
	public GameObject update_text;

	public Button Login_Button;
	public Button Login_FB_Button;
	public Button Help_Login;
	public Text Player_ID;
	/// <summary>
	/// Used as the player's own id: it is removed from guildmate lists, sent as the guild master
	/// id, and shown on the ban screen.
	/// </summary>
	public string PlayfabID;
    public int GOODIES_RECHARGE_TIME;

    private string tempName;

	public GameObject SavingScreen;
    public GameObject GuildTransferSavingScreen;

    public GameObject StartupScreen;
	public GameObject MainMenuScreen;

	public Text Startup_Text;

    public GoodieTimer_Text GoodieTimer;

    private bool alreadyTriedToAskForPermissions;

    static PlayfabManager _instance;

    private bool guildwarDecksLoaded;

    /// <summary>
    /// Starts true and is overwritten with the real link state once the Facebook check returns.
    /// </summary>
    private bool IncludeFacebookFriends = true;

    /// <summary>
    /// The first access searches the scene with FindObjectOfType and caches the result. If no
    /// instance exists it returns null, and the next access searches again.
    /// </summary>
    public static PlayfabManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<PlayfabManager>();
            }

            return _instance;
        }
    }


    void Awake()
    {
		

    }

	// Use this for initialization
	void Start()
	{
		// Login is asynchronous. This call only registers handlers and starts the request; the
		// outcome arrives later through LoginSuccess, LoginFailed or LoginSoftBanned.
		LoginUser();

        UserLoggedAndPlayingGame = false;
        // Keeps the screen from dimming for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Update ()
	{
    }

	/// <summary>
	/// Builds a test account from the given suffix. For example, number "7" gives username
	/// QaTester7 and password Falcon71234. The result handler does nothing, so only errors are
	/// surfaced.
	/// </summary>
	public void RegisterUser(string number)
	{
	

		PlayFab.ClientModels.RegisterPlayFabUserRequest request = new RegisterPlayFabUserRequest();
		request.TitleId = PlayFabSettings.TitleId;
     
        request.TitleId = "YOUR_TITLE_ID";  // LIVE

		request.Username = "QaTester"+number;
		request.Password = "Falcon"+number+"1234";
		request.Email = "false@testeetest"+number+".com";


		PlayFabClientAPI.RegisterPlayFabUser(request, OnRegisterResult, OnPlayFabError);
	}



	public void OnRegisterResult(RegisterPlayFabUserResult result)
	{
    }

	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

    

	/// <summary>
	/// Every handler and participant must be registered before Login.Login(), so that the package
	/// can call back into this object with title and user data. The handlers are added with +=, so
	/// each call to this method adds another subscription.
	/// </summary>
	public  void LoginUser()
	{
		monitor = new PlayerBehaviourMonitor ();

		BrivaVia.Lantelin.Account.Login.BehaviouralMonitor = monitor;
		

		Login.OnLoginSuccessEvent += LoginSuccess;
		Login.OnLoginFailEvent += LoginFailed;
		Login.OnAccountBannedEvent += LoginSoftBanned;

		Login.AddLoginParticipantInventory (monitor);

		// Add Participants in Login Callbacks
		Login.AddLoginParticipantUser (this);
		Login.AddLoginParticipantTitle(this);

        // Stays visible until the success branch or a soft ban hides it.
        SavingScreen.gameObject.SetActive(true);

        // Call the Login Task in the package
		Login.Login ();
	}

    /// <summary>
    /// The status is checked in a fixed order: duplicate login first, then app version, then soft
    /// ban. Each failed check shows its own screen, and none of the loading below runs.
    /// </summary>
    void LoginSuccess(LOGIN_STAUS status)
    {
        if (status.MULTIPLE_LOGIN_DETECTION_OK)
        {
            if (status.VERSION_OK)
            {
                if (!status.SOFT_BANNED)
                {
                    // The inventory request is asynchronous; its callback applies currencies
                    // later, independently of the loading steps that follow here.
                    GetUserInventory();
                    MainMenuScreen.gameObject.SetActive(true);
                    StartupScreen.gameObject.SetActive(false);

                    SavingScreen.gameObject.SetActive(false);
                    GetAccountInfo();

                    // Applies a pending new day at once through NewGameDayChecked, which then
                    // subscribes for later day changes.
                    GameDayClock.CheckNewGameDayNow(NewGameDayChecked);
                    /// Start Tutorial Flag
                    TutorialManager.instance.LaunchTutorial();

                    // Saved strings are unpacked into lists before the buttons and panels below
                    // are refreshed, because those refreshes read the lists.
                    GUIManager.instance.LoadPrizeIDsFieldsFromStrings();
                    GUIManager.instance.LoadupSpinIDsListFromString();

                    PlayerManager.instance.LoadupCardsListsFromStrings();
                    PlayerManager.instance.LoadupOneTimeInappsFromStrings();

                    MapManager.instance.LoadupDiffReachedFromString();
                    MapManager.instance.LoadupChestsOpenedReachedFromString();


                    DungeonManager.instance.LoadupMinionsListsFromStrings();
                    DungeonManager.instance.SetupEnterDungeonButtonOnMainMenu();
                    GUIManager.instance.SetupSpinButton();
                    // The daily task rows take the loaded flags and progress (not only on a new day).
                    GUIManager.instance.UpdateDailyTasksProgress();
                    // So does the sign-up calendar with the loaded day.
                    GUIManager.instance.RefreshSignUpButtons();
                    GUIManager.instance.RefreshEvolveButton();
                    GUIManager.instance.RefreshGemBonusText();

                    FriendsManager.instance.RefreshReferalRewards();
                    FriendsManager.instance.OpenFriendListPanel();

                    Server.CheckNewData();

                    PlayerManager.instance.SetDaysLeftOnCardLordStatus();

                    ArenaManager.instance.SetupRewards();
                    GUIManager.instance.SetupBonusGems();

                    instance.CreateFriendEventsSharedData();

                    GetNews();

                    instance.CreateFriendEventsSharedData();

                    AfterLogin_FSM.SendEvent("AfterLoginTestForLoggedID");
                    Deck_FSM.SendEvent("FillDeck");
                    UserLoggedAndPlayingGame = true; 
                    // The chat connection waits for this token. OnPhotonAuthenticationSuccess
                    // stores it and only then connects.
                    GetPhotonAuthenticationTokenRequest request = new GetPhotonAuthenticationTokenRequest();
                    request.PhotonApplicationId = ChatClientPhotonManager.instance.PhotonAppID;
                    PlayFabClientAPI.GetPhotonAuthenticationToken(request, OnPhotonAuthenticationSuccess, OnPlayFabError);

                    IsFBLinked();
                    SetupNotifications();

                    // Runs once per account. With the flag at 0, a recorded gem purchase date
                    // turns Card Lord status on and sets its end to soft server time plus 30 days,
                    // stored in ticks. The flag then becomes 1 whether or not a purchase existed,
                    // so this never repeats.
                    if (PlayerManager.instance.CardLordsStatusRefund == 0)
                    {
                        // Carlord status days left reimburse
                        if (PlayerManager.instance.LastGemsPurchaseDate > 0)
                        {
                            Debug.Log("****************************PlayerManager.instance.LastGemsPurchaseDate: " + PlayerManager.instance.LastGemsPurchaseDate.ToString());

                            PlayerManager.instance.IsCardLordStatusActive = true;
                            GUIManager.instance.CardLordStatus_Text.text = "Active";
                            GUIManager.instance.CardLordStatus_Text.color = Color.green;
                            GUIManager.instance.CardLordStatus_DaysLeft_Text.gameObject.SetActive(true);
                            GUIManager.instance.CardLordStatus_DaysLeft_Text.text = "30 Days Left";

                            PlayerManager.instance.LastGemsPurchaseDate = ServerTime.GetSoftServerTime().AddDays(30).Ticks;
                        }

                        PlayerManager.instance.CardLordsStatusRefund = 1;
                    }
                }
                else
                {
                    // Uses the same handler as the package's banned event, so both paths show the
                    // same ban screen.
                    LoginSoftBanned("SoftBan");
                }
            }
            else
            {
                update_text.SetActive(true);
                Debug.Log("You have old version. Update now.");
            }
        }
        else
        {
            AlreadyLogged_GO.gameObject.SetActive(true);
            Debug.Log("You are already logged in.");
        }
    }

    void LoginFailed(string message)
    {
        // Show Error Message To the User i.e., Account banned etc.
        GUIManager.instance.ShowMessage("Login Failed: " + message);
    }

    /// <summary>
    /// Hides the saving overlay and shows the ban panel with the player's id so the player can
    /// quote it.
    /// </summary>
    void LoginSoftBanned(string message)
    {
        // Show Error Message To the User i.e., Account banned etc.
        SavingScreen.gameObject.SetActive(false);

        GUIManager.instance.Banned_Auto_UI.SetActive(true);
        GUIManager.instance.Banned_Auto_PlayfabID_Text.text = PlayfabID;
    }

    /// <summary>
    /// Cancels notifications 1 and 2 before rescheduling so that repeated logins do not stack
    /// copies. A builder looked up by name may be null, and that notification is then skipped.
    /// </summary>
    void SetupNotifications()
    {

        Area730.Notifications.AndroidNotifications.cancelNotification(1);
        // The first notification is only for new players: below level 5 and on sign-up day 0 or 1.
        if (PlayerManager.instance.Level < 5 && PlayerManager.instance.Signup_Day <= 1 )
        {
            String name = "FirstNotif";
            Area730.Notifications.NotificationBuilder builder = Area730.Notifications.AndroidNotifications.GetNotificationBuilderByName(name);
          
            if (builder != null)
            {
                Area730.Notifications.Notification notifi = builder.build();
                Area730.Notifications.AndroidNotifications.scheduleNotification(notifi);
            }
        }
       

        Area730.Notifications.AndroidNotifications.cancelNotification(2);

        String name2 = "RepeatingDayNotif";
        Area730.Notifications.NotificationBuilder builder2 = Area730.Notifications.AndroidNotifications.GetNotificationBuilderByName(name2);

        if (builder2 != null)
        {
            Area730.Notifications.Notification notifi = builder2.build();
            Area730.Notifications.AndroidNotifications.scheduleNotification(notifi);
        }
    }


    /// <summary>
    /// Removing the handler before adding it keeps at most one subscription, even if this callback
    /// runs more than once.
    /// </summary>
    void NewGameDayChecked(Boolean isNewGameDay)
    {
        if (isNewGameDay)
        {
            NewGameDay();
        }

        GameDayClock.Checker.NewGameDayStartedEvent -= NewGameDay;
        GameDayClock.Checker.NewGameDayStartedEvent += NewGameDay;
        GameDayClock.Checker.StartOngoingCheck();

    }

    void NewGameDay()
    {
        Debug.Log("Woohoo.. new day is here!");
        StartNewDay();
    }

    /// <summary>
    /// Does nothing once a link is known; the outcome comes back through the events subscribed in
    /// IsFBLinked.
    /// </summary>
    public void LinkFacebookAccount()
    {
        if (IsFBAlreadyLinked == false)
        {
            LinkerFacebook.LinkFacebook();
        }
        
    }

    /// <summary>
    /// Subscribes the link result handlers and then asks for the current state, which
    /// IsFBLinkedCallback applies to the button, the texts and IncludeFacebookFriends.
    /// </summary>
    private void IsFBLinked()
    {
        LinkerFacebook.OnAlreadyLinkedEvent += AlreadyLinkedCallback;
        LinkerFacebook.OnLinkFailEvent += LinkFailedCallback;
        LinkerFacebook.OnLinkSuccessEvent += SuccessfulyLinked;

        LinkerFacebook.IsFacebookLinked( new System.Action<Boolean>(IsFBLinkedCallback));
    }

    void IsFBLinkedCallback(Boolean isLinked)
    {
        Debug.Log("IsFacebookLinked?: " + isLinked);
        IsFBAlreadyLinked = isLinked;
        LinkFB_Button.gameObject.SetActive(!IsFBAlreadyLinked);
        IncludeFacebookFriends = isLinked;

        GUIManager.instance.LinkFBDescription_Text.gameObject.SetActive(!IsFBAlreadyLinked);


        if (IsFBAlreadyLinked)
        {
            GUIManager.instance.LinkFB_Text.text = "<color=\"green\">Linked</color>";
        }
        else
        {
            GUIManager.instance.LinkFB_Text.text = "<color=\"red\">Not Linked</color>";
        }
    }

    /// <summary>
    /// Rewards the link with 50 gems and shows the matching effect, with 50 passed in the first
    /// slot and the rest left at zero.
    /// </summary>
    private void SuccessfulyLinked()
    {
        IsFBAlreadyLinked = true;
        LinkFB_Button.gameObject.SetActive(false);
        PlayerManager.instance.AddGems(50);
        GUIManager.instance.AddEffect(50, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);

        GUIManager.instance.ShowMessage("Facebook account link successful!");

        GUIManager.instance.ConnectErrorShowLoadingScreen();


    }

    private void AlreadyLinkedCallback()
    {
        GUIManager.instance.ShowMessage("Facebook account is already linked!");

        GUIManager.instance.ConnectErrorShowLoadingScreen();
    }

    private void LinkFailedCallback(String error)
    {
        GUIManager.instance.ShowMessage("Facebook link failed : " + error);
    }

    



	#region GetPhotonAuthenticationToken Callbacks

	private void OnPhotonAuthenticationSuccess(GetPhotonAuthenticationTokenResult result)
	{
		PhotonAuthToken = result.PhotonCustomAuthenticationToken;


        ChatClientPhotonManager.instance.Connect();
	}
	#endregion

    /// <summary>
    /// Fetches the shared group with its member list, so that the callback can rebuild the chat
    /// friend list from it.
    /// </summary>
    public void AddGuildmatesToChat(string guildGroupID)
    {
        GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
        request.SharedGroupId = guildGroupID;
        request.GetMembers = true;

        SavingScreen.SetActive(true);

        PlayFabClientAPI.GetSharedGroupData(request, AddGuildmatesToChatCallback, OnPlayFabError);
    }

    void AddGuildmatesToChatCallback(GetSharedGroupDataResult result)
    {
       

        // The friend list is replaced, not merged, so only the current guild members remain.
        ChatClientPhotonManager.instance.Friends.Clear();

        SavingScreen.SetActive(false);

        // Drops the player's own id from the members. If the id is absent, Remove simply returns
        // false.
        result.Members.Remove(PlayfabID);

        foreach (string s in result.Members)
        {
            Debug.Log(s);
            ChatClientPhotonManager.instance.Friends.Add(s);
        }

        ChatClientPhotonManager.instance.AddFriends();
    }

    /// <summary>
    /// Resets the daily state for a new game day. Nothing here is saved as a whole; only the
    /// bazaar, the daily tasks and the gem leaderboard value are sent below.
    /// </summary>
    private void StartNewDay()
	{
        PlayerManager.instance.DailyTaskAvailable_CollectTribute = true;
        PlayerManager.instance.DailyTaskAvailable_DrawCard = true;
        PlayerManager.instance.DailyTaskAvailable_CollectTribute = true;

        GUIManager.instance.RefreshNewSpinAwards();
        GUIManager.instance.RefreshNewBazaarButtons();

        // The sign-up day only advances if the previous day's reward was collected, that is, if
        // IsCollectable is false. It is then marked collectable again. For example, day 29
        // collected gives 30, which wraps to 0.
        if (!PlayerManager.instance.IsCollectable_Singup_Day)
        {
            PlayerManager.instance.Signup_Day++;
        }
        PlayerManager.instance.IsCollectable_Singup_Day = true;

        if (PlayerManager.instance.Signup_Day >= 30)
        {
            PlayerManager.instance.Signup_Day = 0;
        }

        // Caps referral progress at 5.
        if (PlayerManager.instance.FriendReferralReached > 5)
        {
            PlayerManager.instance.FriendReferralReached = 5;
        }

        PlayerManager.instance.AddTicket(1);

        PlayerManager.instance.IsBazaarAdAvailable = true;

        // Dungeon Can Be Done For Free
        PlayerManager.instance.IsDungeonForFree = true;

        DungeonManager.instance.ResetDungeon();

	    // Daily arena attempts depend on crusade progress: below 4 gives 5, 4 to 15 gives 6, and
	    // 16 or more gives 7.
	    if(PlayerManager.instance.CrusadeReached >= 4 && PlayerManager.instance.CrusadeReached < 16)
        {
            ArenaManager.instance.Attempts_Left = 6;
        }
	    else if (PlayerManager.instance.CrusadeReached >= 16)
	    {
            ArenaManager.instance.Attempts_Left = 7;
	    }
        else
        {
            ArenaManager.instance.Attempts_Left = 5;
        }

        
        ArenaManager.instance.Already_Reward_Claimed = false;

        //Daily Loot Node
        PlayerManager.instance.GemReward_Available_LOGIN_REWARD = true;

        PlayerManager.instance.FreeSpinAvailable = true;

        //Daily tasks
        PlayerManager.instance.DailyTaskAvailable_Upgrade = true;
        PlayerManager.instance.DailyTaskAvailable_DrawCard = true;
        PlayerManager.instance.DailyTaskAvailable_CollectTribute = true;

        // Buddy coins
        PlayerManager.instance.BuddyCoinsAlreadySent = false;


        if (PlayerManager.instance.CrusadeReached >= 9)
        {
            // Range(0, 100) yields 0 to 99, so rand < 6 grants a bronze chest about 6 percent of
            // the time, and only for players at crusade 9 or above.
            int rand = UnityEngine.Random.Range(0, 100);
            Debug.Log("Ok crusade dostacuje : " + rand);
            if (rand < 6)
            {
                GiveItemToPlayer("Bronze_Chest", PlayfabID);
            }
        }

        SaveGemsToLeaderboards();
  
        SaveBazaarRewards();
        SaveDailyTasks();

        GUIManager.instance.ShowNewDayReward();
        GUIManager.instance.UpdateDailyTasksProgress();

        // The daily meat floor is 100 below crusade 5, 110 from 5 to 16, and 120 from 17 up, plus
        // 10 with Card Lord status.
        int NEW_DAY_MEAT;
        if (PlayerManager.instance.CrusadeReached >= 5  && PlayerManager.instance.CrusadeReached < 17)
        {
            NEW_DAY_MEAT = 110;
        }
        else if (PlayerManager.instance.CrusadeReached >= 17 )
        {
             NEW_DAY_MEAT = 120;
        }
        else
        {
            NEW_DAY_MEAT = 100;
        }

        if (PlayerManager.instance.IsCardLordStatusActive == true)
        {
            NEW_DAY_MEAT += 10;
        }

        // Meat is only topped up, never removed. For example, crusade 10 with Card Lord gives a
        // target of 120: Meat 30 adds 90, while Meat 150 gives a negative difference and nothing
        // changes.
        int DIff = NEW_DAY_MEAT - PlayerManager.instance.Meat;

        if (DIff > 0)
        {
            PlayerManager.instance.AddMeat(DIff);
        }
    }

    /// <summary>
    /// Sends both ids to the cloud script as JSON. For example, ids abc and def produce
    /// {"PlayerIdToAdd":"abc","PlayerIdGuildmaster":"def"}.
    /// </summary>
    public void AddPlayerToMyGuildConnection(string playerIDToAdd)
    {
        var request = new RunCloudScriptRequest();

        request.ActionId = "AddPlayerToGuildConnection";
        request.ParamsEncoded = "{\"PlayerIdToAdd\":\"" + EncodeJsonString(playerIDToAdd) + "\",\"PlayerIdGuildmaster\":\"" + EncodeJsonString(PlayfabID) + "\"}";

        Debug.Log("request.ParamsEncoded : " + request.ParamsEncoded);

        SavingScreen.SetActive(true);

        PlayFabClientAPI.RunCloudScript(request, AddPlayerToMyGuildConnectionCallback, OnPlayFabError);
    }

    void AddPlayerToMyGuildConnectionCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        Debug.Log("hrac pridan?");
    }

    /// <summary>
    /// Uses the same cloud action and parameters as AddPlayerToMyGuildConnection; only the callback
    /// differs.
    /// </summary>
    public void ChangePlayerToMyGuildConnection(string playerIDToChange)
    {
        var request = new RunCloudScriptRequest();

        request.ActionId = "AddPlayerToGuildConnection";
        request.ParamsEncoded = "{\"PlayerIdToAdd\":\"" + EncodeJsonString(playerIDToChange) + "\",\"PlayerIdGuildmaster\":\"" + EncodeJsonString(PlayfabID) + "\"}";

        Debug.Log("request.ParamsEncoded : " + request.ParamsEncoded);

        SavingScreen.SetActive(true);

        PlayFabClientAPI.RunCloudScript(request, ChangePlayerToMyGuildConnectionCallback, OnPlayFabError);
    }

    void ChangePlayerToMyGuildConnectionCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        Debug.Log("hrac preveden na noveho GM");
    }

    public void RemovePlayerFromGuildConnection(string playerIDToRemove)
    {
        var request = new RunCloudScriptRequest();

        request.ActionId = "RemovePlayerFromGuildConnection";
        // This parameter key is written in lower camel case, unlike the PlayerID keys used by the
        // other actions.
        request.ParamsEncoded = "{\"playerIDToRemove\":\"" + EncodeJsonString(playerIDToRemove) + "\"}";

        SavingScreen.SetActive(true);
        PlayFabClientAPI.RunCloudScript(request, RemovePlayerFromGuildConnectionCallback, OnPlayFabError);
    }

    void RemovePlayerFromGuildConnectionCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        Debug.Log("hrac smazan?");
    }

    /// <summary>
    /// Joins the volunteer list by setting the Volunteer_List statistic to the player's level;
    /// RemoveSelfFromVolunteers sets it to -1. The callback reloads the guild screen.
    /// </summary>
    public void AddSelfAsVolunteer()
    {
        var request = new UpdateUserStatisticsRequest();
        Dictionary< string, Int32> val = new Dictionary<string, int>();
        val.Add("Volunteer_List", PlayerManager.instance.Level);
        request.UserStatistics = val;

        SavingScreen.SetActive(true);

        PlayFabClientAPI.UpdateUserStatistics(request, AddSelfAsVolunteerCallback, OnPlayFabError);
    }

    void AddSelfAsVolunteerCallback(UpdateUserStatisticsResult result)
    {
        SavingScreen.SetActive(false);
        GuildManager.instance.LoadGuildScreen();
    }

    /// <summary>
    /// Same update as AddSelfAsVolunteer, but the callback only hides the overlay and does not
    /// reload the guild screen.
    /// </summary>
    public void AddSelfAsVolunteerWithoutReload()
    {
        var request = new UpdateUserStatisticsRequest();
        Dictionary<string, Int32> val = new Dictionary<string, int>();
        val.Add("Volunteer_List", PlayerManager.instance.Level);
        request.UserStatistics = val;

        SavingScreen.SetActive(true);

        PlayFabClientAPI.UpdateUserStatistics(request, AddSelfAsVolunteerWithoutReloadCallback, OnPlayFabError);
    }

    void AddSelfAsVolunteerWithoutReloadCallback(UpdateUserStatisticsResult result)
    {
        SavingScreen.SetActive(false);
    }

    public void RemoveSelfFromVolunteers()
    {
        var request = new UpdateUserStatisticsRequest();
        Dictionary<string, Int32> val = new Dictionary<string, int>();
        val.Add("Volunteer_List", -1);
        request.UserStatistics = val;

        SavingScreen.SetActive(true);

        PlayFabClientAPI.UpdateUserStatistics(request, RemoveSelfFromVolunteersCallback, OnPlayFabError);
    }

    void RemoveSelfFromVolunteersCallback(UpdateUserStatisticsResult result)
    {
        SavingScreen.SetActive(false);
        GuildManager.instance.LoadGuildScreen();
    }


    /// <summary>
    /// First step of taking in a volunteer. When it succeeds, the callback starts the add-to-guild
    /// requests, reading the volunteer from GuildManager at that moment.
    /// </summary>
    public void RemoveVolunteerToStartAddingToGuild(string PlayerIdToRemove)
    {
        var request = new RunCloudScriptRequest();

        request.ActionId = "RemovePlayerFromVolunteers";
        request.ParamsEncoded = "{\"PlayerID\":\"" + EncodeJsonString(PlayerIdToRemove) + "\"}";

        SavingScreen.SetActive(true);

        PlayFabClientAPI.RunCloudScript(request, RemoveVolunteerToStartAddingToGuildCallback, OnPlayFabError);
    }

    public void ClearPlayerHonorLeaderPoints(string formerGMID)
    {
        Debug.Log("Jdu smazat puvodnimu GM Honor: "+ formerGMID);

        var request = new RunCloudScriptRequest();

        request.ActionId = "ClearPlayerHonorLeaderPoints";
        request.ParamsEncoded = "{\"PlayerID\":\"" + EncodeJsonString(formerGMID) + "\"}";

        SavingScreen.SetActive(true);
        PlayFabClientAPI.RunCloudScript(request, ClearPlayerHonorLeaderPointsCallback, OnPlayFabError);
    }

    void ClearPlayerHonorLeaderPointsCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);

        Debug.Log("Puvodnimu GM smazan Honor");
    }


    /// <summary>
    /// Starts three requests at once, all based on GuildManager's current volunteer id, name text
    /// and crusade text. Those fields must still describe the same volunteer when this callback
    /// arrives.
    /// </summary>
    void RemoveVolunteerToStartAddingToGuildCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        Debug.Log("Volunteeer Vymazan?");


        AddPlayerToMyGuildConnection(GuildManager.instance.Volunteer_PlayerID);
        AddGuildMemberSharedGroup(GuildManager.instance.Volunteer_PlayerID);
        SaveStartingGuildMemberInfo(GuildManager.instance.Volunteer_PlayerID, GuildManager.instance.Volunteer_Name_Text.text.ToString(), GuildManager.instance.Volunteer_CrusadeReached_Text.text.ToString() );
    }

    public void DeleteSharedGroup(string groupID)
    {
        var request = new RunCloudScriptRequest();

        Debug.Log("Mazu shared group: "+ groupID);

        request.ActionId = "DeleteSharedGroup";
        request.ParamsEncoded = "{\"GroupID\":\"" + EncodeJsonString(groupID) + "\"}";

        SavingScreen.SetActive(true);
        PlayFabClientAPI.RunCloudScript(request, DeleteSharedGroupCallback, OnPlayFabError);
    }

    void DeleteSharedGroupCallback(RunCloudScriptResult result)
    {
        SavingScreen.SetActive(false);
        Debug.Log("Groupa Vymazana?");
    }

    private static string EncodeJsonString(string value)
    {
        if (value == null)
        {
            return string.Empty;
        }

        var sb = new System.Text.StringBuilder(value.Length);
        foreach (char c in value)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                default:
                    if (c < 0x20)
                    {
                        sb.Append("\\u").Append(((int)c).ToString("x4"));
                    }
                    else
                    {
                        sb.Append(c);
                    }
                    break;
            }
        }
        return sb.ToString();
    }


    public void GetUserInventory()
	{
		GetUserInventoryRequest request = new GetUserInventoryRequest(); 


		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetUserInventory(request, GetUserInventoryCallback, OnPlayFabError);
	}

	/// <summary>
	/// All eleven currency codes must be present in the result. A missing code throws
	/// KeyNotFoundException, and then the done flag, the inventory refresh and EverythingIsLoaded
	/// are all skipped.
	/// </summary>
	private void GetUserInventoryCallback(GetUserInventoryResult result)
	{
        SavingScreen.SetActive(false);
		
		PlayerManager.instance.SetupStartingCurrency(result.VirtualCurrency["GO"], result.VirtualCurrency["GE"],
			result.VirtualCurrency["DU"], result.VirtualCurrency["TI"], result.VirtualCurrency["ME"], result.VirtualCurrency["SR"],
			result.VirtualCurrency["SE"], result.VirtualCurrency["SL"], result.VirtualCurrency["SM"], result.VirtualCurrency["SP"],
            result.VirtualCurrency["BC"]);
        
        
        GetUserInventory_Done = true;
		
        InventoryManager.instance.RefreshInventory(result);
		
		// Called after the flag is set so that it sees the inventory as loaded.
		EverythingIsLoaded();
	}


	/// <summary>
	/// Stores both bazaar strings with public permission in a single update, so the prize ids and
	/// their sold-out states are saved together.
	/// </summary>
	public void SaveBazaarRewards()
	{

        var request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;

		request.Data = new Dictionary<string, string>();
		request.Data.Add("BazarPrizeIDs", GUIManager.instance.BazarPrizeIDs_string);
		request.Data.Add("BazarPrizeIsSoldOut", GUIManager.instance.BazarPrize_IsSouldOut_string);

		SavingScreen.SetActive(true);

		PlayFabClientAPI.UpdateUserData(request, SaveNewBazaarRewardsCallback, OnPlayFabError);
	}

	void SaveNewBazaarRewardsCallback(UpdateUserDataResult result)
	{
		SavingScreen.SetActive(false);
	}

	/// <summary>
	/// Saves the current spin prize id string under SpinAwards_ID.
	/// </summary>
	public void SaveSpinPrizes()
	{

		var request = new UpdateUserDataRequest();
		request.Permission = UserDataPermission.Public;

		request.Data = new Dictionary<string, string>();
		request.Data.Add("SpinAwards_ID", GUIManager.instance.SpinPrizeIDs_string);

		SavingScreen.SetActive(true);

		PlayFabClientAPI.UpdateUserData(request, SaveSpinPrizesCallback, OnPlayFabError);
	}

	void SaveSpinPrizesCallback(UpdateUserDataResult result)
	{
		SavingScreen.SetActive(false);
	}

    public void SaveDungeonMinions()
    {
        var request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;

        request.Data = new Dictionary<string, string>();
        request.Data.Add("Dungeon_Minions", DungeonManager.instance.Dungeon_Minions_string);

        SavingScreen.SetActive(true);

        PlayFabClientAPI.UpdateUserData(request, SaveDungeonMinionsCallback, OnPlayFabError);
    }

    void SaveDungeonMinionsCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Each of the ten dungeon totals is stored as its ToString text under its own key in a single
    /// update.
    /// </summary>
    public void SaveDungeonRewards()
    {
        var request = new UpdateUserDataRequest();
        request.Permission = UserDataPermission.Public;

        request.Data = new Dictionary<string, string>();

        SavingScreen.SetActive(true);

        request.Data.Add("Dungeon_Gold", DungeonManager.instance.Gold_Total.ToString());
        request.Data.Add("Dungeon_Exp", DungeonManager.instance.XP_Total.ToString());
        request.Data.Add("Dungeon_Dust", DungeonManager.instance.Dust_Total.ToString());
        request.Data.Add("Dungeon_Gems", DungeonManager.instance.Gems_Total.ToString());
        request.Data.Add("Dungeon_Ticket", DungeonManager.instance.Ticket_Total.ToString());
        request.Data.Add("Dungeon_Common", DungeonManager.instance.Common_Total.ToString());
        request.Data.Add("Dungeon_Uncommon", DungeonManager.instance.Uncommon_Total.ToString());
        request.Data.Add("Dungeon_Rare", DungeonManager.instance.Rare_Total.ToString());
        request.Data.Add("Dungeon_Epic", DungeonManager.instance.Epic_Total.ToString());
        request.Data.Add("Dungeon_Legendary", DungeonManager.instance.Legendary_Total.ToString());

        PlayFabClientAPI.UpdateUserData(request, SaveDungeonRewardsCallback, OnPlayFabError);
    }

    void SaveDungeonRewardsCallback(UpdateUserDataResult result)
    {
        SavingScreen.SetActive(false);
    }

}
