/*
 * Wraps PlayFab client calls for spending currency, handling the account name, finishing login,
 * loading leaderboards and loading other players' decks, and pushes each result into singleton
 * managers such as PlayerManager, ArenaManager, GuildManager and GUIManager. Every request method
 * shows SavingScreen before its asynchronous call, and each success or error callback hides it
 * again. Login completion is gated by EverythingIsLoaded, which waits for four _Done flags;
 * GetAccountInfoCallback sets one of them. Deck lookups read a fixed set of user-data keys,
 * substitute a fallback deck string and level when a key is missing, and then call the target's
 * Loadup method. The guild-war lookup joins two parallel responses through the guildwarDecksLoaded
 * flag, and OnPlayFabError is the shared failure path that re-enables the login buttons and routes
 * specific error codes to UI reactions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PlayFab.Json;
using Facebook.Unity;

public partial class PlayfabManager : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser
{
    /// <summary>
    /// Spends an amount of one virtual currency on the server. An amount of zero or below sends
    /// nothing and leaves SavingScreen as it is. The new balance is not computed locally;
    /// SubCurrenciesCallback applies it from the server reply.
    /// </summary>
    public void SubCurrency(int amount, CURRENCY_TYPE type)
    {
        if (amount > 0)
        {
            PlayFab.ClientModels.SubtractUserVirtualCurrencyRequest request = new SubtractUserVirtualCurrencyRequest();
            // Shown only after the amount check passes; either SubCurrenciesCallback or
            // OnPlayFabError hides it again.
            SavingScreen.SetActive(true);

            // Maps the enum to the two-letter code sent to PlayFab. SubCurrenciesCallback maps the
            // same codes back, so a new currency has to be added to both switches.
            switch (type)
            {
                case CURRENCY_TYPE.DUST:
                    request.VirtualCurrency = "DU";
                    break;
                case CURRENCY_TYPE.GEMS:
                    request.VirtualCurrency = "GE";
                    break;
                case CURRENCY_TYPE.GOLD:
                    request.VirtualCurrency = "GO";
                    break;
                case CURRENCY_TYPE.MEAT:
                    request.VirtualCurrency = "ME";
                    break;
                case CURRENCY_TYPE.TICKET:
                    request.VirtualCurrency = "TI";
                    break;
                case CURRENCY_TYPE.SHARD_RARE:
                    request.VirtualCurrency = "SR";
                    break;
                case CURRENCY_TYPE.SHARD_EPIC:
                    request.VirtualCurrency = "SE";
                    break;
                case CURRENCY_TYPE.SHARD_LEGENDARY:
                    request.VirtualCurrency = "SL";
                    break;
                case CURRENCY_TYPE.SHARD_MYTHICAL:
                    request.VirtualCurrency = "SM";
                    break;
                case CURRENCY_TYPE.SHARD_PRIMAL:
                    request.VirtualCurrency = "SP";
                    break;
                case CURRENCY_TYPE.BUDDY_COINS:
                    request.VirtualCurrency = "BC";
                    break;
                default:
                    break;
            }
            request.Amount = amount;
            // A failed subtraction goes to OnPlayFabError, so it also hides SavingScreen and
            // re-enables the login buttons.
            PlayFabClientAPI.SubtractUserVirtualCurrency(request, SubCurrenciesCallback, OnPlayFabError);
        }
    }


    /// <summary>
    /// Applies the server-reported balance after the subtraction to the PlayerManager field
    /// matching the code echoed in the result. For example, a reply with code "GO" and Balance 900
    /// sets Gold to 900. An unknown code only hides SavingScreen.
    /// </summary>
    private void SubCurrenciesCallback(ModifyUserVirtualCurrencyResult result)
    {
        SavingScreen.SetActive(false);
        switch (result.VirtualCurrency)
        {
            case "DU":
                PlayerManager.instance.Dust = result.Balance;
                break;
            case "GE":
                PlayerManager.instance.Diamonds = result.Balance;
                break;
            case "GO":
                PlayerManager.instance.Gold = result.Balance;
                break;
            case "ME":
                PlayerManager.instance.Meat = result.Balance;
                break;
            case "TI":
                PlayerManager.instance.Ticket = result.Balance;
                break;
            case "SR":
                PlayerManager.instance.ShardRare = result.Balance;
                break;
            case "SE":
                PlayerManager.instance.ShardEpic = result.Balance;
                break;
            case "SL":
                PlayerManager.instance.ShardLegendary = result.Balance;
                break;
            case "SM":
                PlayerManager.instance.ShardMythical = result.Balance;
                break;
            case "SP":
                PlayerManager.instance.ShardPrimal = result.Balance;
                break;
            case "BC":
                PlayerManager.instance.BuddyCoins = result.Balance;
                break;
            default:
                break;
        }


    }

    /// <summary>
    /// Requests the logged-in player's account info as one of the loading steps that
    /// EverythingIsLoaded waits for; failures go to OnEnterNameError.
    /// </summary>
    public void GetAccountInfo()
    {
        PlayFab.ClientModels.GetAccountInfoRequest request = new GetAccountInfoRequest();
        request.PlayFabId = PlayfabID;
        SavingScreen.SetActive(true);
        PlayFabClientAPI.GetAccountInfo(request, GetAccountInfoCallback, OnEnterNameError);

    }

    /// <summary>
    /// A null display name makes the player's name the "Enter Name" placeholder, otherwise the
    /// server name is used as is.
    /// </summary>
    void GetAccountInfoCallback(GetAccountInfoResult result)
    {
        SavingScreen.SetActive(false);
        if (result.AccountInfo.TitleInfo.DisplayName == null)
        {
            Debug.Log("Takze nic namas...");
            PlayerManager.instance.Name = "Enter Name";
        }
        else
        {
            Debug.Log("jmeno mas ok...");
            PlayerManager.instance.Name = result.AccountInfo.TitleInfo.DisplayName;
        }

        Player_ID.text = "Player ID: " + result.AccountInfo.PlayFabId;

        // The flag must be set before EverythingIsLoaded runs. The gate opens only when this flag
        // and the other three are all true, so whichever loading step finishes last is the one
        // that proceeds.
        GetAccountInfo_Done = true;
        EverythingIsLoaded();
    }

    /// <summary>
    /// Keeps the requested name in tempName because the success callback applies it locally and
    /// does not read the name from the result.
    /// </summary>
    public void UpdateUserTitleName(string name)
    {

        PlayFab.ClientModels.UpdateUserTitleDisplayNameRequest request = new UpdateUserTitleDisplayNameRequest();
        request.DisplayName = name;
        tempName = name;
        Debug.Log("Setting name...O");
        SavingScreen.SetActive(true);
        PlayFabClientAPI.UpdateUserTitleDisplayName(request, UpdateUserTitleNameCallback, OnEnterNameError);
    }

    /// <summary>
    /// Runs only on success, so PlayerManager.Name changes only after the server has accepted the
    /// name held in tempName.
    /// </summary>
    void UpdateUserTitleNameCallback(UpdateUserTitleDisplayNameResult result)
    {
        SavingScreen.SetActive(false);
        GUIManager.instance.ShowMessage("Name changed!");
        Debug.Log("Name updated...O");
        PlayerManager.instance.Name = tempName;


    }

    /// <summary>
    /// Error handler for the name update and the account info request. It shows the name-taken
    /// message whatever the error code, resets the change-name placeholder and hides SavingScreen.
    /// Unlike OnPlayFabError, it leaves the login buttons untouched.
    /// </summary>
    void OnEnterNameError(PlayFabError error)
    {
        Debug.Log("Name Error...O");
        GUIManager.instance.ShowMessage("Name already taken. Choose different one!");
        GUIManager.instance.ProfileChangeNamePlaceholder_Text.text = "Change Name";
        SavingScreen.SetActive(false);
    }

    /// <summary>
    /// Lighter error handler that only hides SavingScreen and logs. A password error is recognised
    /// but only logged, with no message shown to the player.
    /// </summary>
    void OnPlayFabErrorSoft(PlayFabError error)
    {
        SavingScreen.SetActive(false);
        Debug.Log("Got an error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
        if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password")) || error.Error == PlayFabErrorCode.InvalidPassword)
        {
            Debug.Log("Invalid pass");
        }
    }

    /// <summary>
    /// Shared failure handler for most requests in this class. It first hides SavingScreen and
    /// re-enables both login buttons so the player can retry, then logs every detail message before
    /// branching on the error code.
    /// </summary>
    void OnPlayFabError(PlayFabError error)
    {

        SavingScreen.SetActive(false);
        Login_Button.interactable = true;
        Login_FB_Button.interactable = true;
        if (error.ErrorDetails != null)
        {
            foreach (KeyValuePair<string, List<string>> entry in error.ErrorDetails)
            {
                foreach (string message in entry.Value)
                {
                    Debug.Log("mesage " + message);
                }

            }
        }
        else
        {
            Debug.Log("error.ErrorDetails je null");
        }
        
        Debug.Log("Got an error: " + error.Error + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);

        // This check stands apart from the chain below. A FacebookAPIError shows this message and
        // then still runs through the else-if chain, where no branch matches it.
        if (error.Error == PlayFabErrorCode.FacebookAPIError)
        {
            GUIManager.instance.ShowMessage("Something is not right...");
        }


        // The chain stops at the first matching branch. InvalidParams is split into password and
        // username cases by which field name appears in ErrorDetails.
        if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password")) || error.Error == PlayFabErrorCode.InvalidPassword)
        {
            Debug.Log("Invalid pass");
        }
        else if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username")) || error.Error == PlayFabErrorCode.InvalidUsername)
        {
            Debug.Log("Invalid username");
        }
        else if (error.Error == PlayFabErrorCode.EmailAddressNotAvailable)
        {
            Debug.Log("email not available");
        }
        else if (error.Error == PlayFabErrorCode.UsernameNotAvailable)
        {
            Debug.Log("Username not available");
        }
        else if (error.Error == PlayFabErrorCode.UnableToConnectToDatabase)
        {
            GUIManager.instance.ConnectErrorShowLoadingScreen();
            Debug.Log("Connection Lost?!");
        }
        else if (error.Error == PlayFabErrorCode.ServiceUnavailable)
        {
            GUIManager.instance.ConnectErrorShowLoadingScreen();
            Debug.Log("***************************Connection Lost?! - Service unavailable? ***************************");
        }
        else if (error.Error == PlayFabErrorCode.InternalServerError)
        {
            GUIManager.instance.ConnectErrorShowLoadingScreen();
            Debug.Log("Connection Lost?!");
        }
        else if (error.Error == PlayFabErrorCode.JavascriptException)
        {
            FriendsManager.instance.SendFriendshipRequestWindow.FriendRequestFailed("Choosen player does not have the latest update. Try again later.");
            Debug.Log("Connection Lost?!");
        }
        else if (error.Error == PlayFabErrorCode.Success) //Connection lost error kod.
        {
            GUIManager.instance.ConnectErrorShowLoadingScreen();
            Debug.Log("Connection Lost?! - Success error");
        }
        else if (error.Error == PlayFabErrorCode.AccountBanned)
        {
            Debug.Log("Account Banned");
            GUIManager.instance.ShowBannedMessage(error.ErrorMessage);
        }
        else if (error.Error == PlayFabErrorCode.AccountNotFound)
        {
            Debug.Log("Account Not Found Error");
            FriendsManager.instance.SendFriendshipRequestWindow.FriendRequestFailed("Player not found!");
        }
        else if (error.Error == PlayFabErrorCode.NameNotAvailable)
        {
            Debug.Log("Name already taken");
        }
    }

    /// <summary>
    /// Gate for finishing login. It runs its body only when all four _Done flags are true, so every
    /// loading callback can call it and only the last one to finish gets past the check.
    /// </summary>
    public void EverythingIsLoaded()
    {
        if (LoadTitleData_Done && GetUserInventory_Done && GetUserData_Done && GetAccountInfo_Done)
        {


            // Balance sanity check against fixed limits, using strict comparisons. Gold of exactly
            // 100000000 passes while 100000001 triggers the auto-ban message, and Diamonds of
            // -1000 passes while -1001 triggers it. When it triggers, the main menu is not shown
            // and none of the post-login steps below run.
            if (PlayerManager.instance.Gold > 100000000 || PlayerManager.instance.Diamonds > 100000 || PlayerManager.instance.Dust>50000000 || PlayerManager.instance.BuddyCoins>50000 || PlayerManager.instance.Gold < -50000 || PlayerManager.instance.Diamonds < -1000 || PlayerManager.instance.Dust < -25000 || PlayerManager.instance.BuddyCoins < -500)
            {
                GUIManager.instance.ShowAtuoBannedMessage(PlayfabID);
            }
            else
            {
                // Replaces the startup screen with the main menu, then starts the post-login work.
                MainMenuScreen.SetActive(true);
                StartupScreen.SetActive(false);
                GetNews();



                // Called through the static instance rather than this object.
                instance.CreateFriendEventsSharedData();

                AfterLogin_FSM.SendEvent("AfterLoginTestForLoggedID");

                // Fills the deck from user data. We need this happen after login.
                Deck_FSM.SendEvent("FillDeck");

                // Set only after the FSM events have been sent.
                UserLoggedAndPlayingGame = true;
            }

        }

    }

    /// <summary>
    /// Requests the top 50 entries of the Guild_Honor statistic and hands the result unchanged to
    /// GuildManager.
    /// </summary>
    public void LoadGuildLeaderboard()
    {
        var request = new PlayFab.ClientModels.GetLeaderboardRequest() { MaxResultsCount = 50, StatisticName = "Guild_Honor" };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetLeaderboard(request, LoadGuildLeaderboardCallback, OnPlayFabError);
    }

    void LoadGuildLeaderboardCallback(PlayFab.ClientModels.GetLeaderboardResult result)
    {
        SavingScreen.SetActive(false);
        GuildManager.instance.FillGuildsLeaderBoard(result);
    }

    /// <summary>
    /// Requests the top 100 of the arena statistic whose name comes from PlayerManager. Its
    /// callback chains a second request for the player's own row, so SavingScreen is shown twice in
    /// a row.
    /// </summary>
    public void LoadLeaderboard()
    {
        var request = new PlayFab.ClientModels.GetLeaderboardRequest() { MaxResultsCount = 100, StatisticName = PlayerManager.instance.Arena_Leadderboard_Name };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetLeaderboard(request, LoadLeaderboardCallback, OnPlayFabError);
    }

    void LoadLeaderboardCallback(PlayFab.ClientModels.GetLeaderboardResult result)
    {
        SavingScreen.SetActive(false);
        ArenaManager.instance.FillLeaderBoard(result);
        // Runs after the board is filled, so the player's own rank is loaded on its own, even when
        // the player is outside the top 100 returned above.
        GetMyPositionInLeaderboard(); 
    }

    /// <summary>
    /// Requests the top 100 of the paragon level statistic and passes the result to GUIManager.
    /// </summary>
    public void LoadParagonLeaderboard()
    {
        var request = new PlayFab.ClientModels.GetLeaderboardRequest() { MaxResultsCount = 100, StatisticName = "ParagonLevelLeaderBoards" };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetLeaderboard(request, LoadParagonLeaderboardCallback, OnPlayFabError);
    }

    void LoadParagonLeaderboardCallback(PlayFab.ClientModels.GetLeaderboardResult result)
    {
        SavingScreen.SetActive(false);
        GUIManager.instance.FillParagonLeaderBoard(result);
    }
    /// <summary>
    /// Asks for a single entry around the current user on the same arena statistic; the callback
    /// treats entry 0 as the player's own row.
    /// </summary>
    public void GetMyPositionInLeaderboard()
    {    
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetLeaderboardAroundCurrentUser(new GetLeaderboardAroundCurrentUserRequest
        {
            StatisticName = PlayerManager.instance.Arena_Leadderboard_Name,
            MaxResultsCount = 1
        }, GetMyPositionInLeaderboardCallback, OnPlayFabError);
    }

    /// <summary>
    /// On an empty board, Valor and MyRank stay unchanged and MyRankLoaded is not called.
    /// </summary>
    void GetMyPositionInLeaderboardCallback(GetLeaderboardAroundCurrentUserResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Leaderboard.Count > 0)
        {
            PlayerManager.instance.Valor = result.Leaderboard[0].StatValue;
            // Position is zero-based, so adding 1 gives the displayed rank: Position 0 becomes
            // rank 1.
            ArenaManager.instance.MyRank = result.Leaderboard[0].Position + 1;
            ArenaManager.instance.MyRankLoaded();
        }
    }

    /// <summary>
    /// Fetches RanksRange entries around the player on the arena statistic as candidate opponents.
    /// The player's own row is among them and is taken out in the callback.
    /// </summary>
    public void GetArenaOponentsAroundPlayer(int RanksRange)
    {
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetLeaderboardAroundCurrentUser(new GetLeaderboardAroundCurrentUserRequest
        {
            StatisticName = PlayerManager.instance.Arena_Leadderboard_Name,
            MaxResultsCount = RanksRange
        }, GetArenaOponentsAroundPlayerCallback, OnPlayFabError);
    }

    /// <summary>
    /// Needs more than one entry because one of them is the player. With one entry or none, it
    /// builds a fixed placeholder opponent from literal values instead of asking the server for a
    /// deck.
    /// </summary>
    void GetArenaOponentsAroundPlayerCallback(GetLeaderboardAroundCurrentUserResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Leaderboard.Count > 1)
        {

            // If no entry matches PlayfabID, myEntry remains this freshly created object.
            PlayerLeaderboardEntry myEntry = new PlayerLeaderboardEntry();
            // find myself in the result and remove me from the list
            foreach (PlayerLeaderboardEntry entry in result.Leaderboard)
            {
                if (entry.PlayFabId == PlayfabID)
                {
                    myEntry = entry;
                    Debug.Log("Nastavim sem vlastni rank na:" + ArenaManager.instance.MyRank);
                }
            }

            result.Leaderboard.Remove(myEntry);

            // find random oponent and show his info in arena window
            Debug.Log("Našel sem : " + result.Leaderboard.Count + " nepřátele!");
            // Unity's integer Random.Range excludes the upper bound, so the index runs from 0 to
            // Count-1. For example, 5 entries minus the player leaves 4, giving an index from 0 to
            // 3.
            int RandomOponent = UnityEngine.Random.Range(0, result.Leaderboard.Count);

            // Adding 1 turns the zero-based Position into the displayed rank. An opponent with no
            // display name is shown by PlayFabId.
            ArenaManager.instance.Oponent_Rank = result.Leaderboard[RandomOponent].Position + 1;
            if (result.Leaderboard[RandomOponent].DisplayName != null)
            {
                ArenaManager.instance.Oponent_Name = result.Leaderboard[RandomOponent].DisplayName;
            }
            else
            {
                ArenaManager.instance.Oponent_Name = result.Leaderboard[RandomOponent].PlayFabId;
            }
            // Chains into GetOponentDeck, which fills in the opponent's deck and levels and then
            // calls LoadupOponentDeckFromStrings.
            GetOponentDeck(result.Leaderboard[RandomOponent].PlayFabId);
        }
        else
        {

            // The placeholder uses the same fallback deck string and level 10 that the deck
            // callbacks use for missing keys, and is loaded straight away.
            ArenaManager.instance.Oponent_Deck_string = "5;12;13;19";
            ArenaManager.instance.Oponent_Level = 10;
            ArenaManager.instance.Oponent_ParagonLevel = 0;
            ArenaManager.instance.Oponent_Name = "Teodor";
            ArenaManager.instance.LoadupOponentDeckFromStrings();
        }
    }

    /// <summary>
    /// Reads another player's deck, level and crusade keys for the guild volunteer view.
    /// </summary>
    public void GetVolunteerDeck(string VolunteerPlayfabID)
    {
        var request = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = VolunteerPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level","CrusadeReached" } };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request, GetVolunteerDeckCallback, OnPlayFabError);
    }

    /// <summary>
    /// Each key missing from the player's data gets a fallback: the fallback deck string, level
    /// "10" and crusade "0". All three fields must be set before LoadupVolunteerDeckFromStrings,
    /// which builds the view from them.
    /// </summary>
    void GetVolunteerDeckCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            GuildManager.instance.Volunteer_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            GuildManager.instance.Volunteer_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            GuildManager.instance.Volunteer_Level_Text.text = result.Data["Player_Level"].Value.ToString();
        }
        else
        {
            GuildManager.instance.Volunteer_Level_Text.text = "10";
        }

        if (result.Data.ContainsKey("CrusadeReached"))
        {
            GuildManager.instance.Volunteer_CrusadeReached_Text.text = result.Data["CrusadeReached"].Value.ToString();
        }
        else
        {
            GuildManager.instance.Volunteer_CrusadeReached_Text.text = "0";
        }

        GuildManager.instance.LoadupVolunteerDeckFromStrings();

    }

    /// <summary>
    /// Same pattern as the volunteer lookup, but only the deck and level keys are read, for the
    /// selected guild member.
    /// </summary>
    public void GetGuildMemberDeck(string GuildMemberrPlayfabID)
    {
        var request = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = GuildMemberrPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level"} };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request, GuildMemberPlayfabIDCallback, OnPlayFabError);
    }

    /// <summary>
    /// Missing keys fall back to the fallback deck string and level "10".
    /// LoadupGuildMemberDeckFromStrings then reads the fields just set.
    /// </summary>
    void GuildMemberPlayfabIDCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);
        
        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            GuildManager.instance.GuildMember_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            GuildManager.instance.GuildMember_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            GuildManager.instance.GuildMember_Selected_Level_Text.text = result.Data["Player_Level"].Value.ToString();
        }
        else
        {
            GuildManager.instance.GuildMember_Selected_Level_Text.text = "10";
        }
        GuildManager.instance.LoadupGuildMemberDeckFromStrings();
    }

    /// <summary>
    /// Reads an arena player's deck, level and paragon level for display.
    /// </summary>
    public void GetArenaPlayerDeck(string ArenaPlayerPlayfabID)
    {
        var request = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = ArenaPlayerPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level","ParagonLevel" } };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request, GetArenaPlayerDeckCallback, OnPlayFabError);
    }

    /// <summary>
    /// Level and paragon values are copied as text, not parsed. Missing keys give the fallback deck
    /// string, "10" and "0" before LoadupArenaPlayerDeckFromStrings runs.
    /// </summary>
    void GetArenaPlayerDeckCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            ArenaManager.instance.ArenaPlayer_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            ArenaManager.instance.ArenaPlayer_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            ArenaManager.instance.ArenaPlayer_Selected_Level_Text.text = result.Data["Player_Level"].Value.ToString();
        }
        else
        {
            ArenaManager.instance.ArenaPlayer_Selected_Level_Text.text = "10";
        }

        if (result.Data.ContainsKey("ParagonLevel"))
        {
            ArenaManager.instance.ArenaPlayer_Selected_ParagonLevel_Text.text = result.Data["ParagonLevel"].Value.ToString();
        }
        else
        {
            ArenaManager.instance.ArenaPlayer_Selected_ParagonLevel_Text.text = "0";
        }
        ArenaManager.instance.LoadupArenaPlayerDeckFromStrings();
    }

    /// <summary>
    /// Reads deck, level, paragon and crusade keys for the player deck info window.
    /// </summary>
    public void GetPlayerDeck(string PlayerPlayfabID)
    {
        var request = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = PlayerPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level", "ParagonLevel","CrusadeReached"  } };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request, GetPlayerDeckCallback, OnPlayFabError);
    }

    /// <summary>
    /// Unlike the arena player view, the numeric keys are parsed with int.Parse, which throws
    /// FormatException on a non-integer stored value, so LoadupPlayerDeckFromStrings is not reached
    /// in that case. Missing keys default to level 10, paragon 0 and crusade 0.
    /// </summary>
    void GetPlayerDeckCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            GUIManager.instance.PlayerDeckInfoWindow.Player_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            GUIManager.instance.PlayerDeckInfoWindow.Player_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            GUIManager.instance.PlayerDeckInfoWindow.Level = int.Parse(result.Data["Player_Level"].Value);
        }
        else
        {
            GUIManager.instance.PlayerDeckInfoWindow.Level = 10;
        }

        if (result.Data.ContainsKey("ParagonLevel"))
        {
            GUIManager.instance.PlayerDeckInfoWindow.ParagonLevel = int.Parse(result.Data["ParagonLevel"].Value);
        }
        else
        {
            GUIManager.instance.PlayerDeckInfoWindow.ParagonLevel = 0;
        }

        if (result.Data.ContainsKey("CrusadeReached"))
        {
            GUIManager.instance.PlayerDeckInfoWindow.CrusadeLevel = int.Parse(result.Data["CrusadeReached"].Value);
        }
        else
        {
            GUIManager.instance.PlayerDeckInfoWindow.CrusadeLevel = 0;
        }
        GUIManager.instance.PlayerDeckInfoWindow.LoadupPlayerDeckFromStrings();
    }

    /// <summary>
    /// Sends three independent requests at once: the opponent guildmaster's account info for the
    /// guild name, the opponent's combined account info and user data, and the own guild member's
    /// user data. guildwarDecksLoaded is cleared first because the two deck callbacks use it as a
    /// two-way latch; the guildmaster callback does not take part in it.
    /// </summary>
    public void GetDecks_GuildWars(string OponentPlayfabID, string OponentGuildmasterID, string GuildMemberPlayfabID)
    {
        guildwarDecksLoaded = false;
        PlayFab.ClientModels.GetAccountInfoRequest request = new GetAccountInfoRequest();
        request.PlayFabId = OponentGuildmasterID;
        SavingScreen.SetActive(true);
        PlayFabClientAPI.GetAccountInfo(request, GetDecks_OponentGuildmaster_AccountInfoCallback, OnPlayFabError);

        var request2 = new PlayFab.ClientModels.GetUserCombinedInfoRequest() { PlayFabId = OponentPlayfabID, GetAccountInfo = true, GetUserData = true,
            UserDataKeys = new List<string>{ "PlayerCards_Deck", "Player_Level", "CrusadeReached", "Is_Guildmaster" , "ParagonLevel"}  };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserCombinedInfo(request2, GetDecks_Oponent_GuildWarsCallback, OnPlayFabError);

        var request3 = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = GuildMemberPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level", "CrusadeReached" , "Is_Guildmaster", "ParagonLevel"} };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request3, GetDecks_Guildmember_GuildWarsCallback, OnPlayFabError);
    }

    /// <summary>
    /// Shows the guildmaster's display name followed by "'s Guild". A null or empty name falls back
    /// to the bare PlayFabId, without the suffix.
    /// </summary>
    void GetDecks_OponentGuildmaster_AccountInfoCallback(GetAccountInfoResult result)
    {
        SavingScreen.SetActive(false);
        if (result.AccountInfo.TitleInfo.DisplayName != null)
        {
            if (result.AccountInfo.TitleInfo.DisplayName != String.Empty)
            {
                GuildManager.instance.OponentGuildName_Text.text = result.AccountInfo.TitleInfo.DisplayName + "'s Guild";
            }
            else
            {
                GuildManager.instance.OponentGuildName_Text.text = result.AccountInfo.PlayFabId;
            }
        }
        else
        {
            GuildManager.instance.OponentGuildName_Text.text = result.AccountInfo.PlayFabId;
        }
    }

    /// <summary>
    /// Uses the combined result because it needs both the opponent's user data and the account's
    /// display name. The paragon level is stored in GameManager and mirrored to the label.
    /// </summary>
    void GetDecks_Oponent_GuildWarsCallback(GetUserCombinedInfoResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("ParagonLevel"))
        {
            GameManager.instance.EnemyParagonLevel = int.Parse(result.Data["ParagonLevel"].Value);
        }
        else
        {
            GameManager.instance.EnemyParagonLevel = 0;
        }
        GuildManager.instance.OponentParagonLevel_Text.text = GameManager.instance.EnemyParagonLevel.ToString();

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            GuildManager.instance.Oponent_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            GuildManager.instance.Oponent_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            GuildManager.instance.Oponent_Level = int.Parse(result.Data["Player_Level"].Value);
        }
        else
        {
            GuildManager.instance.Oponent_Level = 10;
        }

        if (result.Data.ContainsKey("CrusadeReached"))
        {
            GuildManager.instance.OponentCrusade_Text.text = result.Data["CrusadeReached"].Value;
        }
        else
        {
            GuildManager.instance.OponentCrusade_Text.text = "0";
        }

        // A null or empty display name falls back to the PlayFabId as the opponent's name.
        if (result.AccountInfo.TitleInfo.DisplayName != null)
        {
            if (result.AccountInfo.TitleInfo.DisplayName != String.Empty)
            {
                GuildManager.instance.Oponent_Name = result.AccountInfo.TitleInfo.DisplayName;
            }
            else
            {
                GuildManager.instance.Oponent_Name = result.AccountInfo.PlayFabId;
            }
        }
        else
        {
            GuildManager.instance.Oponent_Name = result.AccountInfo.PlayFabId;
        }

        // Latch: whichever of this callback and GetDecks_Guildmember_GuildWarsCallback runs second
        // finds the flag true and loads both decks, while the first only sets the flag. For
        // example, if the guild member reply arrives first, it sets the flag and this callback
        // then triggers the load.
        if (guildwarDecksLoaded)
        {
            GuildManager.instance.LoadupGuildwarsDecksFromStrings();
        }
        guildwarDecksLoaded = true;
    }

    /// <summary>
    /// Fills the own guild member's half of the guild-war setup. The paragon level goes into
    /// GameManager and the level is copied as text, with fallbacks of 0, the fallback deck string
    /// and "10".
    /// </summary>
    void GetDecks_Guildmember_GuildWarsCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("ParagonLevel"))
        {
            GameManager.instance.GuildmateParagonLevel = int.Parse(result.Data["ParagonLevel"].Value);
        }
        else
        {
            GameManager.instance.GuildmateParagonLevel = 0;
        }
        GuildManager.instance.GuildmemberParagonLevel_Text_Guildwars.text = GameManager.instance.GuildmateParagonLevel.ToString();

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            GuildManager.instance.GuildmemberDeck_Guildwars_string= result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            GuildManager.instance.GuildmemberDeck_Guildwars_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            GuildManager.instance.GuildmemberLevel_Text_Guildwars.text = result.Data["Player_Level"].Value;
        }
        else
        {
            GuildManager.instance.GuildmemberLevel_Text_Guildwars.text = "10";
        }

        // Same latch as in the opponent callback: the second of the two callbacks to finish
        // performs the load.
        if (guildwarDecksLoaded)
        {
            GuildManager.instance.LoadupGuildwarsDecksFromStrings();
        }
        guildwarDecksLoaded = true;
    }


    /// <summary>
    /// Reads deck, level and paragon level for the arena opponent picked in
    /// GetArenaOponentsAroundPlayerCallback, which has already set the opponent's rank and name.
    /// </summary>
    public void GetOponentDeck(string OponentPlayfabID)
    {
        var request = new PlayFab.ClientModels.GetUserDataRequest() { PlayFabId = OponentPlayfabID, Keys = new List<string> { "PlayerCards_Deck", "Player_Level", "ParagonLevel" } };
        SavingScreen.SetActive(true);
        PlayFab.PlayFabClientAPI.GetUserData(request, GetOponentDeckCallback, OnPlayFabError);
    }

    /// <summary>
    /// Completes the opponent fields with parsed levels, falling back to the fallback deck string,
    /// level 10 and paragon 0. It then calls LoadupOponentDeckFromStrings, which reads those
    /// fields.
    /// </summary>
    void GetOponentDeckCallback(GetUserDataResult result)
    {
        SavingScreen.SetActive(false);

        if (result.Data.ContainsKey("PlayerCards_Deck"))
        {
            ArenaManager.instance.Oponent_Deck_string = result.Data["PlayerCards_Deck"].Value.ToString();
        }
        else
        {
            ArenaManager.instance.Oponent_Deck_string = "5;12;13;19";
        }

        if (result.Data.ContainsKey("Player_Level"))
        {
            ArenaManager.instance.Oponent_Level = int.Parse(result.Data["Player_Level"].Value);
        }
        else
        {
            ArenaManager.instance.Oponent_Level = 10;
        }

        if (result.Data.ContainsKey("ParagonLevel"))
        {
            ArenaManager.instance.Oponent_ParagonLevel = int.Parse(result.Data["ParagonLevel"].Value);
        }
        else
        {
            ArenaManager.instance.Oponent_ParagonLevel = 0;
        }

        ArenaManager.instance.LoadupOponentDeckFromStrings();
    }


}
