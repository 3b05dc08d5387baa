/*
 * Issues PlayFab client calls for guild shared-group data, leaderboards, store receipt validation,
 * cloud script gifts and push notifications, and friend lists, then hands each result to the
 * game's singleton managers. Most public methods build a request, show SavingScreen, and pass a
 * named callback plus the shared OnPlayFabError handler. The callback hides SavingScreen and
 * forwards data to GuildManager, FriendsManager, ChatClientPhotonManager, PlayerManager or
 * GUIManager. Guild records live in the shared group GuildManager.instance.MyGuildGroupID under
 * per-player keys of the form prefix plus PlayfabID, while "GuildConnections_Shared" maps player
 * IDs to guild master IDs. Some flows chain: the volunteer check starts the membership check, the
 * chat membership check loads the guild group, and purchase and gift callbacks call GetUserGifts.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PlayFab.Json;

public partial class PlayfabManager : MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser {
	
	/// <summary>
	/// Expects the reply to hold exactly one record, this player's stored donation. It adds the
	/// pending GuildManager.DonateAmount_For_Playfab to that record and caps the sum at
	/// DonateMaxForOnePlayer. Example: stored "300", pending 50, max 320 gives 350, which is capped
	/// to 320. With zero or several records, nothing is saved and the panel is not refreshed, but
	/// SavingScreen is still hidden.
	/// </summary>
	private void DonateToMyGuildCallback(GetSharedGroupDataResult result){
		
		SavingScreen.SetActive(false);
		
		if(result.Data != null && result.Data.Count == 1){
			//dostavam: Donate_<PlayfabID>: <amount>

			int currentDonateAmount = 0;

			foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){

				// int.Parse throws if the stored value is not a plain integer. Because of the
				// Count == 1 check, this loop body runs once.
				currentDonateAmount = int.Parse(item.Value.Value) + GuildManager.instance.DonateAmount_For_Playfab;
				Debug.Log("Takze hracuv total donate bude : " + currentDonateAmount);

				if(currentDonateAmount > GuildManager.instance.DonateMaxForOnePlayer){
					currentDonateAmount = GuildManager.instance.DonateMaxForOnePlayer;
				}


			}
			// The capped total is kept on GuildManager before the save, so the local value is set
			// even if the write later fails.
			GuildManager.instance.MyActualDonationAmountToGuild = currentDonateAmount;
			SaveNewGuildDonate(currentDonateAmount);
		}
	}

	/// <summary>
	/// Writes the single public key "LeadershipOffered" into the current guild's shared group.
	/// Other keys are not included in the request. The callback only hides SavingScreen.
	/// </summary>
	public void SaveGuildLeadershipOffered(string LeadershipOffered){
		UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest();
		request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		request.Data.Add("LeadershipOffered",LeadershipOffered);

		SavingScreen.SetActive(true);
		PlayFabClientAPI.UpdateSharedGroupData(request, SaveGuildLeadershipOfferedCallback, OnPlayFabError);
	}

	private void SaveGuildLeadershipOfferedCallback(UpdateSharedGroupDataResult result){
		SavingScreen.SetActive(false);
	}
	
	
	/// <summary>
	/// Writes the donation, crusade level and display name in one update. Each key is suffixed with
	/// this player's PlayfabID, so members write only their own records.
	/// </summary>
	private void SaveNewGuildDonate(int amount){
		
		UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest();
		request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		request.Data.Add("Donate_"+PlayfabID, amount.ToString());
		request.Data.Add("CrusadeReached_"+PlayfabID, PlayerManager.instance.CrusadeReached.ToString());
		request.Data.Add("Name_"+PlayfabID, PlayerManager.instance.Name);

		SavingScreen.SetActive(true);
		PlayFabClientAPI.UpdateSharedGroupData(request, SaveNewGuildDonateCallback, OnPlayFabError);
		
		
	}
	
	/// <summary>
	/// Refreshing only after the write succeeds makes the guild panel read the saved values.
	/// </summary>
	private void SaveNewGuildDonateCallback(UpdateSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		
		
		GuildManager.instance.RefreshMyGuildPanel();
	}
	
	
	
	
	/// <summary>
	/// Same per-player keys as SaveNewGuildDonate without the Donate_ key, so the stored donation
	/// is not part of this request.
	/// </summary>
	public void SaveMyCrusadeLevelToGuildSharedGroup(){

		
		UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest();
		request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
		request.Permission = UserDataPermission.Public;
		request.Data = new Dictionary<string, string>();
		request.Data.Add("CrusadeReached_"+PlayfabID, PlayerManager.instance.CrusadeReached.ToString());
		request.Data.Add("Name_"+PlayfabID, PlayerManager.instance.Name);
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.UpdateSharedGroupData(request, SaveMyCrusadeLevelToGuildSharedGroupCallback, OnPlayFabError);
		
		
	}
	
	private void SaveMyCrusadeLevelToGuildSharedGroupCallback(UpdateSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		
		
		GuildManager.instance.RefreshMyGuildPanel();
	}

	/// <summary>
	/// First half of a read-then-write reset. Members are not needed, so GetMembers is false. The
	/// callback collects the keys to zero and passes them to SaveResetGuildDonateAmounts.
	/// </summary>
	public void ResetGuildDonateAmounts(){
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
		request.GetMembers = false;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, ResetGuildDonateAmountsCallback, OnPlayFabError);
	}
	
	private void ResetGuildDonateAmountsCallback(GetSharedGroupDataResult result){
		SavingScreen.SetActive(false);
			
		// An empty or missing Data set ends the flow here: nothing is written and GoToGuildClicked
		// is not reached.
		if(result.Data != null && result.Data.Count > 0){
				
			Dictionary<string, string> records = new Dictionary<string, string>();
			
			foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){
					
				// Only keys starting with "Donate_" are reset. CrusadeReached_, Name_ and
				// LeadershipOffered records are left out of the update. If no key matches, an
				// update with an empty dictionary is still sent.
				if(item.Key.StartsWith("Donate_")){
					Debug.Log("Resetuju donate na 0 u recordu: " + item.Key);
					records.Add(item.Key, "0");
				}
			}
				
			SaveResetGuildDonateAmounts(records);
		}
	}
	
	//save ResetGuildDonateAmounts
	private void SaveResetGuildDonateAmounts(Dictionary<string, string> records){
		UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest();
		request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
		request.Permission = UserDataPermission.Public;
		// Only the keys collected in records are sent, each with the value "0".
		request.Data = records;
		

		SavingScreen.SetActive(true);
		PlayFabClientAPI.UpdateSharedGroupData(request, SaveResetGuildDonateAmountsCallback, OnPlayFabError);
		
		
	}
	
	private void SaveResetGuildDonateAmountsCallback(UpdateSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		
		// Navigation back to the guild view happens only after the reset write succeeds.
		GuildManager.instance.GoToGuildClicked();
	}
	
	
	
	//nacte guild shared group
	public void GetGuildSharedGroup(string guildGroupID){
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = guildGroupID;
		// GetMembers is true because the callback logs result.Members and the leaderboard receives
		// the full result.
		request.GetMembers = true;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, GetGuildSharedGroupCallback, OnPlayFabError);
	}
	
	private void GetGuildSharedGroupCallback(GetSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		
		Debug.Log ("--------Guild_Shared---------");
		Debug.Log ("--------Members---------");
		foreach(String member in result.Members){
			Debug.Log(member);
		}
		
		
		Debug.Log ("--------Records---------");
		foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){

			// A null record value is replaced inside the result object itself, so
			// FillGuildMembersLeaderBoard receives "Welcome everyone!" instead of null.
			if(item.Value.Value == null){
				item.Value.Value = "Welcome everyone!";

				Debug.Log ("doprdky item.Value.Value je null");
				Debug.Log(item.Key.ToString() + " : " + item.Value.Value.ToString());

			}else{
				Debug.Log(item.Key.ToString() + " : " + item.Value.Value.ToString());
			}
		}
		Debug.Log ("---------END--Guild_Shared--END---------");
		
		GuildManager.instance.FillGuildMembersLeaderBoard(result);
	}



	//nacte GetGuildMembersCount
	public void GetGuildMembersCount(string guildGroupID){
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = guildGroupID;
		request.GetMembers = true;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, GetGuildMembersCountCallback, OnPlayFabError);
	}
	
	private void GetGuildMembersCountCallback(GetSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		// The member count comes from the length of the Members list, which is why GetMembers is
		// requested.
		GuildManager.instance.guildMembersCountForGuildmasterOnly = result.Members.Count;
		
	}
	
	
	
	
	//nacte  Volunteer_List
	//startPosition is this entity position within the entire list. Passing in StartPosition value > 0 is useless if the MaxResultsCount is smaller than the position of the player within the list. The start position is inclusive - passing in 0 returns the top players starting at 0, not 1.
	public void GetVolunteersSharedGroup(int startPosition){
		GetLeaderboardRequest request = new GetLeaderboardRequest();
		// Returns at most 50 rows. StartPosition is set only for positive values, so 0 or a
		// negative argument leaves the request at its default start.
		request.MaxResultsCount = 50;
		if(startPosition > 0){
			request.StartPosition = startPosition;
		}
		
		//The name of the leaderboard you want to return rows from
		request.StatisticName = "Volunteer_List";
		
		
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetLeaderboard(request, GetVolunteersSharedGroupCallback, OnPlayFabError);
	}
	
	private void GetVolunteersSharedGroupCallback(GetLeaderboardResult result){
		SavingScreen.SetActive(false);

		GuildManager.instance.FillVolunteerLeaderBoard(result);
		
		
	}
	

	//nacte GuildConnections_Shared
	public void GetGuildConnectionsSharedGroup(){
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = "GuildConnections_Shared";
		request.GetMembers = true;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, GetGuildConnectionsSharedGroupCallback, OnPlayFabError);
	}
	
	/// <summary>
	/// Tallies how many records share each value. If the values are guild master IDs, as the
	/// membership callbacks read them, this gives a member count per guild. Example: records A→M,
	/// B→M, C→N give M:2, N:1. The tally is written to the log and not passed on.
	/// </summary>
	private void GetGuildConnectionsSharedGroupCallback(GetSharedGroupDataResult result){
		
		Dictionary<string, int> guildMembersCount = new Dictionary<string, int>();
		
		SavingScreen.SetActive(false);
		
		
		
		Debug.Log ("--------GuildConnections_Shared---------");
		Debug.Log ("--------Members---------");
		foreach(String member in result.Members){
			Debug.Log(member);
		}
		
		
		Debug.Log ("--------Records---------");
		foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){
			Debug.Log(item.Key.ToString() + " : " + item.Value.Value.ToString());

					//if exists, increment by 1
					if(guildMembersCount.ContainsKey(item.Value.Value)){
						int count = guildMembersCount[item.Value.Value];
						count++;
						guildMembersCount[item.Value.Value] = count;
					
					//else add new with value 1
					}else{
					guildMembersCount.Add(item.Value.Value, 1);
					}
		}
		
		Debug.Log ("---------END--GuildConnections_Shared--END---------");
		Debug.Log ("---------START--GuildConnections_Shared_Members--END---------");
		foreach(KeyValuePair<string, int > item in guildMembersCount){
			Debug.Log(item.Key.ToString() + " : " + item.Value.ToString());
		}
		Debug.Log ("---------END--GuildConnections_Shared_Members--END---------");
		
		
	}

	
	
	public void CheckIfIAmMemberOfAnyGuild(){
		
		//Create Request SHared group 
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = "GuildConnections_Shared";
		request.GetMembers = false;
		
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, CheckIfIAmMemberOfAnyGuildCallback, OnPlayFabError);
		
	}
	
	/// <summary>
	/// Looks for a record whose key equals this player's PlayfabID and takes its value as the guild
	/// master ID. Dictionary keys are unique, so there is at most one match. With no match, the
	/// flag stays false and the ID stays empty.
	/// </summary>
	private void CheckIfIAmMemberOfAnyGuildCallback(GetSharedGroupDataResult result){
		
		SavingScreen.SetActive(false);

		bool IAmMemberOfAnyGuild = false;
		string guildMasterID = string.Empty;

		foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){
		
			if(item.Key == PlayfabID){
				IAmMemberOfAnyGuild = true;
				guildMasterID = item.Value.Value;
			}
		}

		// The whole connections result is stored on GuildManager before IsPlayerMemeberOfAnyGuild
		// runs, so that call can read it.
		GuildManager.instance.GuildConnections_Shared_List = result;
		GuildManager.instance.IsPlayerMemeberOfAnyGuild(IAmMemberOfAnyGuild, guildMasterID);
		
	}



	//chci vytahnout guildu, do ktere patrim, kvuli chatu -> sejdeme se, nacteme data a spustime chat!
	
	public void CheckIfIAmMemberOfAnyGuildForChat(){
		
		//Create Request SHared group 
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = "GuildConnections_Shared";
		request.GetMembers = false;
		
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, CheckIfIAmMemberOfAnyGuildForChatCallback, OnPlayFabError);
		
	}
	
	/// <summary>
	/// Uses the same lookup as CheckIfIAmMemberOfAnyGuildCallback but drives chat setup. A
	/// non-member gets guild chat set up with false and null. A member's guild group is loaded
	/// first, and the chat is set up in GetGuildSharedGroupForChatCallback.
	/// </summary>
	private void CheckIfIAmMemberOfAnyGuildForChatCallback(GetSharedGroupDataResult result){
		
		SavingScreen.SetActive(false);

		bool IAmMemberOfAnyGuild = false;
		string guildMasterID = string.Empty;

		//projdu variable: result, které bude result.Data.key = PlayfabID - pokud najdu, pak je to moje guilda
		foreach(KeyValuePair<string, SharedGroupDataRecord> item in result.Data){
		
			if(item.Key == PlayfabID){
				IAmMemberOfAnyGuild = true;
				guildMasterID = item.Value.Value;
				
				}
		}


		//v teto chvili, uz konci cyklus a vim 3 informace: result, IAmMemberOfAnyGuild, guildMasterID

		
		Debug.Log("guildmasterID: " + guildMasterID + " isMember"+ IAmMemberOfAnyGuild);
		if(!IAmMemberOfAnyGuild){
			ChatClientPhotonManager.instance.SetupGuildChat(false, null);


		}else{
			
			// The guild group ID is the master ID plus "_guild".
			// ChatClientPhotonManager.MyGuildGroupID receives the bare master ID. It is assigned
			// right after the request starts, before the reply arrives.
			GetGuildSharedGroupForChat(guildMasterID+"_guild");
			ChatClientPhotonManager.instance.MyGuildGroupID = guildMasterID;
		}
		
	}


	//nacte guild shared group - chce jen pro chat
	public void GetGuildSharedGroupForChat(string guildGroupID){
		
		Debug.Log("SEMT TAKY22!!!!"+guildGroupID);
		
		GetSharedGroupDataRequest request = new GetSharedGroupDataRequest();
		request.SharedGroupId = guildGroupID;
		request.GetMembers = true;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetSharedGroupData(request, GetGuildSharedGroupForChatCallback, OnPlayFabError);
	}

	private void GetGuildSharedGroupForChatCallback(GetSharedGroupDataResult result){
		SavingScreen.SetActive(false);
		Debug.Log("SEMT TAKY!!!!");
		ChatClientPhotonManager.instance.SetupGuildChat(true, result);
		
		
	}
	
	
	
	
	//Check if player is volunteer
	public void CheckIfIAmVolunteer(){
		
		// Asks for one row around the current player on "Volunteer_List". The callback treats a
		// positive StatValue on the first row as volunteer status.
		GetLeaderboardAroundCurrentUserRequest aroundRequest = new GetLeaderboardAroundCurrentUserRequest();
		aroundRequest.StatisticName = "Volunteer_List";
		aroundRequest.MaxResultsCount = 1;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetLeaderboardAroundCurrentUser(aroundRequest, CheckIfIAmVolunteerCallback, OnPlayFabError);
		
	}
	
	private void CheckIfIAmVolunteerCallback(GetLeaderboardAroundCurrentUserResult result){
		Debug.Log("result.Leaderboard.Count : " + result.Leaderboard.Count);
		if(result.Leaderboard.Count > 0){
			Debug.Log("result.Leaderboard [0].StatValuet : " + result.Leaderboard [0].StatValue);
		}

		SavingScreen.SetActive(false);


		if(result.Leaderboard.Count > 0){
			// An empty leaderboard or a StatValue of 0 or less both mean not a volunteer.
			GuildManager.instance.IsVolunteer = (result.Leaderboard[0].StatValue > 0)? true : false;
		}else{
			GuildManager.instance.IsVolunteer = false;
		}

		
		// The membership check always follows, so IsVolunteer is set before
		// IsPlayerMemeberOfAnyGuild is called.
		CheckIfIAmMemberOfAnyGuild();
		
		
	}
	
	/// <summary>
	/// Creates a shared group with the fixed ID "Volunteers_Shared". The callback only hides
	/// SavingScreen.
	/// </summary>
	public void CreateVolunteerAndGuildSharedGroup(){
		
		
		CreateSharedGroupRequest request = new CreateSharedGroupRequest();
		request.SharedGroupId = "Volunteers_Shared";
		
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.CreateSharedGroup(request, CreateVolunteerSharedGroupCallback, OnPlayFabError);
		
	}
	
	private void CreateVolunteerSharedGroupCallback(CreateSharedGroupResult result){
		SavingScreen.SetActive(false);
		
		
	}
	
	
	

	public void ValidateGooglePlayPurchase(string receiptJson, string signature) {
		
		Debug.Log ("Jdu validovat Google purchase JSON je: " + receiptJson);
		Debug.Log ("Jdu validovat Google Signature JSON je: " + signature);

		
		//Request
		ValidateGooglePlayPurchaseRequest request = new ValidateGooglePlayPurchaseRequest();
		request.ReceiptJson = receiptJson;
		request.Signature = signature; 
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.ValidateGooglePlayPurchase(request, ValidateGooglePlayPurchaseCallback, OnPlayFabError);
		
	}
	
	/// <summary>
	/// On a successful Google Play validation, reloads gifts, marks the player's card status active
	/// and shows "30 Days Left".
	/// </summary>
	private void ValidateGooglePlayPurchaseCallback(ValidateGooglePlayPurchaseResult result){
		
		Debug.Log ("Validate Result - ASi probehlo ok?");
		SavingScreen.SetActive(false);

		GetUserGifts();
		
		
		//nastav payer managera na kartu
		PlayerManager.instance.IsCardLordStatusActive = true;

		//nastav GUI manager
		GUIManager.instance.CardLordStatus_Text.text = "Active";
		GUIManager.instance.CardLordStatus_Text.color = Color.green;

		GUIManager.instance.CardLordStatus_DaysLeft_Text.gameObject.SetActive(true);
		GUIManager.instance.CardLordStatus_DaysLeft_Text.text = "30 Days Left";
		// LastGemsPurchaseDate stores the ticks of a moment 30 days after the soft server time.
		// Example: a server time of day D stores the ticks of D + 30 days.
		PlayerManager.instance.LastGemsPurchaseDate = BrivaVia.Lantelin.ServerTime.GetSoftServerTime().AddDays(30).Ticks;

				
			
	}
	
	
	
	
	
	
	
	
	//iOS PURCHASE VALIDATION
	public void ValidateiOSPurchase(string receiptData, int price, string currencyCode) {
		
		//Request
		ValidateIOSReceiptRequest request = new ValidateIOSReceiptRequest();
		request.ReceiptData = receiptData;
		// The price arrives as an int and is forwarded unchanged as PurchasePrice, together with
		// the currency code.
		request.PurchasePrice = price; 
		request.CurrencyCode = currencyCode;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.ValidateIOSReceipt(request, ValidateiOSPurchaseCallback, OnPlayFabError);
		
	}
	

	/// <summary>
	/// Applies the same result as ValidateGooglePlayPurchaseCallback: gifts reload, status becomes
	/// active, and the stored date is 30 days ahead.
	/// </summary>
	private void ValidateiOSPurchaseCallback(ValidateIOSReceiptResult result){
		
		Debug.Log ("Validate Result - ASi probehlo ok?");
		SavingScreen.SetActive(false);
		
		GetUserGifts();
		
		
		//nastav payer managera na kartu
		PlayerManager.instance.IsCardLordStatusActive = true;
	
		//nastav GUI manager
		GUIManager.instance.CardLordStatus_Text.text = "Active";
		GUIManager.instance.CardLordStatus_Text.color = Color.green;
	
		GUIManager.instance.CardLordStatus_DaysLeft_Text.gameObject.SetActive(true);
		GUIManager.instance.CardLordStatus_DaysLeft_Text.text = "30 Days Left";
		PlayerManager.instance.LastGemsPurchaseDate = BrivaVia.Lantelin.ServerTime.GetSoftServerTime().AddDays(30).Ticks;
				
		
		
	}
	
	//////GIFT///////
	
	public void GiveItemToPlayer(string itemID,string playerID){
		RunCloudScriptRequest request = new RunCloudScriptRequest();
		request.ActionId = "GrantItemToPlayer";
		// The cloud script parameters are a JSON object built by string concatenation. Escaping
		// keeps a quote or backslash in an ID from ending the string early. Example: an item ID
		// a"b is sent as a\"b.
		request.ParamsEncoded = "{\"PlayerID\":\"" + EscapeJsonString(playerID) + "\",\"ItemId\":\"" + EscapeJsonString(itemID) + "\"}";
		Debug.Log ("POSILAM NA SERVER 2 : " + request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, GiveItemToPlayerCallback, OnPlayFabError);
	}
	
	private void GiveItemToPlayerCallback(RunCloudScriptResult result){
		Debug.Log ("Gift poslan ");
		GetUserGifts();
	}

	private static string EscapeJsonString(string value){
		if(value == null){
			return string.Empty;
		}
		StringBuilder sb = new StringBuilder(value.Length);
		foreach(char c in value){
			switch(c){
			case '"':
				sb.Append("\\\"");
				break;
			case '\\':
				sb.Append("\\\\");
				break;
			default:
				if(c < ' ' || c == '\u2028' || c == '\u2029'){
					sb.Append("\\u").Append(((int)c).ToString("x4"));
				}else{
					sb.Append(c);
				}
				break;
			}
		}
		return sb.ToString();
	}

	
	///
	///MESSAGE

	public void RegisterForNotifiations(string token){
		// Registers the Android device token and asks for a confirmation push carrying the fixed
		// welcome message.
		AndroidDevicePushNotificationRegistrationRequest request = new AndroidDevicePushNotificationRegistrationRequest();
		request.DeviceToken = token;
		request.SendPushNotificationConfirmation = true;
		request.ConfirmationMessege = "Welcome to Card Lords Notifications!";
		SavingScreen.SetActive(true);
		PlayFabClientAPI.AndroidDevicePushNotificationRegistration(request, RegisterForNotifiationsCallback, OnPlayFabError);
	}
	private void RegisterForNotifiationsCallback(AndroidDevicePushNotificationRegistrationResult result){
		
		SavingScreen.SetActive(false);
		Debug.Log ("OK Registrovan na PF?!");

	}


	public void SendPushNotification(string playfabID, string message, string subject){
		RunCloudScriptRequest request = new RunCloudScriptRequest();
		request.ActionId = "SendPushNotification";
		// Sends the target ID, message and subject as three escaped JSON string fields to the
		// "SendPushNotification" cloud script action.
		request.ParamsEncoded = "{\"PlayfabID\":\"" + EscapeJsonString(playfabID) + "\",\"Message\":\"" + EscapeJsonString(message) + "\",\"Subject\":\"" + EscapeJsonString(subject) + "\"}";
		Debug.Log ("POSILAM NA SERVER 2 : " + request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SendPushNotificationCallback, OnPlayFabError);
	}
	
	private void SendPushNotificationCallback(RunCloudScriptResult result){
		SavingScreen.SetActive(false);
		Debug.Log ("Push notif poslan");
		
	}
	
	


	//friends
	
	public void AddToFriendList(string playfabID)
	{

		
		
		AddFriendRequest request = new AddFriendRequest();
		// An empty ID leaves FriendPlayFabId unset, but the request is still sent. A null ID is
		// not equal to the empty string, so it is assigned as is.
		if(!string.Equals( playfabID,string.Empty)){
			request.FriendPlayFabId = playfabID;
			
		}
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.AddFriend(request, AddToFriendListCallback, OnPlayFabError);
	}
	
	private void AddToFriendListCallback(AddFriendResult result){
		SavingScreen.SetActive(false);
		Debug.Log ("OK Friend pridan do Listu: " + result.Created);

		// FriendsManager is told about the new friend only when the reply reports that the friend
		// was created.
		if(result.Created){
			FriendsManager.instance.NewFriendAddedToList();
		}

		
	}


	public void RemoveFromFriendList(string playfabID)
	{
		
		
		RemoveFriendRequest request = new RemoveFriendRequest();
		if(!string.Equals( playfabID,string.Empty)){
			request.FriendPlayFabId = playfabID;
		}

		SavingScreen.SetActive(true);
		PlayFabClientAPI.RemoveFriend(request, RemoveFromFriendListCallback, OnPlayFabError);
	}
	
	private void RemoveFromFriendListCallback(RemoveFriendResult result){
		SavingScreen.SetActive(false);
		Debug.Log ("OK Friend odebran z Listu: ");

		// The list is fetched again so FriendsManager reflects the removal.
		GetFriendList();
	}


	public void GetFriendList(){

		GetFriendsListRequest request = new GetFriendsListRequest();
		// Facebook friends follow this class's IncludeFacebookFriends setting. Steam friends are
		// never requested.
		request.IncludeFacebookFriends = IncludeFacebookFriends;
		request.IncludeSteamFriends = false;
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetFriendsList(request, GetFriendListCallback, OnPlayFabError);

	}

	void GetFriendListCallback(GetFriendsListResult result)
	{
		SavingScreen.SetActive(false);
		
		Debug.Log("OK FriendList ziskan, pocet friendu: " + result.Friends.Count);


		foreach(FriendInfo friend in result.Friends){
			// FacebookInfo can be null for friends without a linked account, so empty strings are
			// logged instead.
			string fbName = friend.FacebookInfo != null ? friend.FacebookInfo.FullName : string.Empty;
			string fbID = friend.FacebookInfo != null ? friend.FacebookInfo.FacebookId : string.Empty;
			Debug.Log ("Name:" + friend.TitleDisplayName + " , FB Name: " + fbName + " , FB ID: " + fbID);
		}

		FriendsManager.instance.FillFriendList(result);
	}




	public void SendFriendRequest(string friendPlayfabID){

		
		RunCloudScriptRequest request = new RunCloudScriptRequest();
		request.ActionId = "StoreInfoInFriendSharedGroup";
		// Calls "StoreInfoInFriendSharedGroup". FriendPlayfabID carries the target group ID, the
		// friend's ID plus "_FriendsShared". PlayfabID carries this player's ID followed by a
		// status between semicolons. Example: own ID X and name N send "X;1;" and "N;". Send uses
		// 1, accept uses 2, and reject uses 3.
		request.ParamsEncoded = "{\"FriendPlayfabID\":\"" + EscapeJsonString(friendPlayfabID) + "_FriendsShared" + "\",\"PlayfabID\":\"" + EscapeJsonString(this.PlayfabID) + ";1;" + "\",\"Props\":\"" + EscapeJsonString(PlayerManager.instance.Name) + ";\"}";


		Debug.Log("Posilam na Cloudscript: "+request.ParamsEncoded);
		SavingScreen.SetActive(true);
		PlayFabClientAPI.RunCloudScript(request, SendFriendRequestCallback, OnPlayFabError);
	}
	
	void SendFriendRequestCallback(RunCloudScriptResult result)
	{

		FriendsManager.instance.SendFriendshipRequestWindow.FriendRequestSent();
		
		SavingScreen.SetActive(false);
	}

	//chci ziskat playerID zakladajich se podle displayname
	public void GetPlayerID(string playerDisplayName){
		GetUserCombinedInfoRequest request = new GetUserCombinedInfoRequest();
		
		// An empty display name leaves TitleDisplayName unset, and the request is still sent.
		if(!playerDisplayName.Equals(string.Empty)){
			request.TitleDisplayName = playerDisplayName;
		}
		
		
		SavingScreen.SetActive(true);
		PlayFabClientAPI.GetUserCombinedInfo(request, GetPlayerIDCallback, OnPlayFabError);
		
	}
	private void GetPlayerIDCallback(GetUserCombinedInfoResult result)
	{
		SavingScreen.SetActive(false);
		// A non-null reply starts a friend request to the returned PlayFabId. A null reply shows
		// "Player not found!" in the request window.
		if(result!= null){
			SendFriendRequest(result.PlayFabId);
		}else{
			FriendsManager.instance.SendFriendshipRequestWindow.FriendRequestFailed("Player not found!");
			
		}
		
	}


	
	public void AcceptFriendRequest(string friendPlayfabID){
		
		RunCloudScriptRequest request = new RunCloudScriptRequest();
		request.ActionId = "StoreInfoInFriendSharedGroup";
		// Same payload as SendFriendRequest, with status 2 in the PlayfabID field.
		request.ParamsEncoded = "{\"FriendPlayfabID\":\"" + EscapeJsonString(friendPlayfabID) + "_FriendsShared" +"\",\"PlayfabID\":\"" + EscapeJsonString(this.PlayfabID) + ";2;" +  "\",\"Props\":\"" + EscapeJsonString(PlayerManager.instance.Name) + ";\"}";



		Debug.Log("Posilam na Cloudscript: "+request.ParamsEncoded);
		SavingScreen.SetActive(true);
		PlayFabClientAPI.RunCloudScript(request, AcceptFriendRequestCallback, OnPlayFabError);
	}
	
	/// <summary>
	/// Only hides SavingScreen. No list refresh follows.
	/// </summary>
	void AcceptFriendRequestCallback(RunCloudScriptResult result)
	{
		SavingScreen.SetActive(false);

	}

	public void RejectFriendRequest(string friendPlayfabID){
		
		RunCloudScriptRequest request = new RunCloudScriptRequest();
		request.ActionId = "StoreInfoInFriendSharedGroup";
		// Same payload as SendFriendRequest, with status 3 in the PlayfabID field.
		request.ParamsEncoded = "{\"FriendPlayfabID\":\"" + EscapeJsonString(friendPlayfabID) + "_FriendsShared" +"\",\"PlayfabID\":\"" + EscapeJsonString(this.PlayfabID) + ";3;" + "\",\"Props\":\"" + EscapeJsonString(PlayerManager.instance.Name) + ";\"}";
		
		
		
		Debug.Log("Posilam na Cloudscript: "+request.ParamsEncoded);
		SavingScreen.SetActive(true);
		PlayFabClientAPI.RunCloudScript(request, RejectFriendRequestCallback, OnPlayFabError);
	}
	
	void RejectFriendRequestCallback(RunCloudScriptResult result)
	{
		SavingScreen.SetActive(false);
	
	}

}
