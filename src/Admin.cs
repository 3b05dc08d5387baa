using System.Collections;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;

using System.Linq;


public class Admin : MonoBehaviour {
	public GameObject Login;
	public Text PlayerName;
	public Text CrusadeNumber;
	public Text GuildName;
	public Text GuildMessage;
	public Text GuildDonated;
	public InputField RemovePlayerFromGuild_GuildID;
	public InputField RemovePlayerFromGuild_PlayerID;

	public RectTransform UI_Content;
	public RectTransform UI_Marker;
	public GameObject Rank_Entry;
	public GameObject GuildRank_Entry;

	public InputField CrusadeLevel_Input;
	public InputField Guild_Input;
	public InputField playfabID_Input;
	public InputField FromPosition_Input;


	public int ARENA_VALOR_RETURN_COUNT;
	public int GEMS_RETURN_COUNT;
	public string Login_Desktop, Password_Desktop;

	[HideInInspector] public List<Card> OponentCards_UI=new List<Card>();
	[HideInInspector] public List<int> OponentDeck=new List<int>();

	string PlayfabID;

	List<string> GuildMembersList = new List<string>();

	string oponent_Deck_string;
	public string Oponent_Deck_string{ 
		get{
			string returnString = string.Empty;
			foreach( int cardID in OponentDeck)
			{
				returnString = returnString + cardID.ToString()+";";
			}
			return returnString;
		}
		set{
			oponent_Deck_string = value;
		}
	}

	private static Admin _instance;	
	public string GuildmasterID_guildyCoZrovnaMazu;

	public static Admin instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<Admin>();
			}
			return _instance;
		} 
	}

	void Start () {
		Login.SetActive (true);
	}

	void Update()
	{
	}


	#region ADMIN_NAME	
	public void AddUserName()
	{
		PlayFabClientAPI.LoginWithEmailAddress(new LoginWithEmailAddressRequest() {
			TitleId = PlayFabSettings.TitleId, Password = "PASSWORD_PLACEHOLDER", Email ="admin@studio.example"
		}, OnLoginResult, OnPlayFabError,null);
	}
	#endregion

	#region LOGIN	
	public void LoginUser()
	{

		Debug.Log("ANDROID JDE NA VEC!! ");
		#if UNITY_ANDROID && !UNITY_EDITOR
		AndroidJavaClass clsUnity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject objActivity = clsUnity.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject objResolver = objActivity.Call<AndroidJavaObject> ("getContentResolver");
		AndroidJavaClass clsSecure = new AndroidJavaClass ("android.provider.Settings$Secure");
		string android_id = clsSecure.CallStatic<string> ("getString", objResolver, "android_id");
		LoginWithAndroidDeviceIDRequest request = new LoginWithAndroidDeviceIDRequest();
		request.TitleId = "TITLE_ID_PLACEHOLDER";
		Debug.Log("TitleID.: "+request.TitleId);
		request.CreateAccount = true;
		request.AndroidDeviceId = android_id;

		PlayFabClientAPI.LoginWithAndroidDeviceID(request, OnLoginResult, OnPlayFabError,null);

		#endif

		#if UNITY_EDITOR
		LoginWithEmailAddressRequest request = new LoginWithEmailAddressRequest();
		request.Email =Login_Desktop;
		request.Password = Password_Desktop;
		request.TitleId = PlayFabSettings.TitleId;
		PlayFabClientAPI.LoginWithEmailAddress(request, OnLoginResult, OnPlayFabError,null);

		#endif

	}

	public void OnLoginResult(LoginResult result)
	{
		PlayfabID=result.PlayFabId;
		Login.SetActive (false);
		InitCloudScript ();
	}
	#endregion


	#region CLOUDSCRIPT	
	/// <summary>
	/// PROLOGUE - CloudScript
	/// </summary>

	public void InitCloudScript()
	{
		PlayFabClientAPI.GetCloudScriptUrl(new GetCloudScriptUrlRequest()
			{
				Version = 1 , Testing=true
			}, 
			InitCloudScriptCallback, OnPlayFabError);
	}
	private void InitCloudScriptCallback(GetCloudScriptUrlResult result)
	{
		Debug.Log("CloudScript initialized");
	}
	#endregion

	#region GUILD CONTROLS
	private void SaveGuildCrusadeLevel(string Crusade, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "SaveCrusadeLevel";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"GuildCrusade\":\"" +Crusade + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}");
		request.ParamsEncoded = "{\"GuildCrusade\":\"" +Crusade + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SaveGuildCrusadeLevelCallback, OnPlayFabError,null);
	}
	void SaveGuildCrusadeLevelCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		 Debug.Log("Message zmenen");
	}
	private void SaveGuildName(string GuildName, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "SaveGuildName";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"GuildName\":\"" +GuildName + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}");
		request.ParamsEncoded = "{\"GuildName\":\"" +GuildName + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SaveGuildNameCallback, OnPlayFabError,null);
	}
	void SaveGuildNameCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("guildname zmenen");
	}
	private void SaveOfferedLeadership(string IsOffered, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "SaveOfferedLeadership";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"IsOffered\":\"" +IsOffered + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}");
		request.ParamsEncoded = "{\"IsOffered\":\"" +IsOffered + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SaveOfferedLeadershipCallback, OnPlayFabError,null);
	}
	void SaveOfferedLeadershipCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("LeadershipOffered zmenen");
	}

	private void SaveGuildMessage(string messageText, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "SaveGuildMessage";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"MessageText\":\"" +messageText + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}");
		request.ParamsEncoded = "{\"MessageText\":\"" +messageText + "\",\"GuildGroupID\":\"" + guildGroupID + "\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SaveGuildMessageCallback, OnPlayFabError,null);
	}
	void SaveGuildMessageCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Message zmenen");
	}

	public void RemovePlayerFrmGuildClicked()
	{
		RemovePlayerRecordsFromGuild (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text+"_guild");
	}

	public void AddPlayerToGuildClicked()
	{
		AddPlayerToMyGuildConnection (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text);
	}

	public void CreatePlayerGuildConnection()
	{
		AddPlayerToMyGuildConnectionOnly (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text);
	}

	private void RemovePlayerRecordsFromGuild(string PlayerID, string guildGroupID)
	{

		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "RemovePlayerRecordsFromGuildSharedGroup";
		request.ParamsEncoded = "{\"PlayerName\":\"Name_"+PlayerID+"\",\"CrusadeReached\":\"CrusadeReached_"+PlayerID+"\",\"Donate\":\"Donate_"+PlayerID+"\",\"Honor\":\"Honor_"+PlayerID+"\",\"GuildGroupID\":\""+guildGroupID+"\"}";
		Debug.Log("POSILAM NA SERVER : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, RemovePlayerFromGuildCallback, OnPlayFabError,null);
	}
	void RemovePlayerFromGuildCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Hracovy records smazany z Guildy");
		RemovePlayerMembershipFromGuild (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text + "_guild");
	}




	private void RemovePlayerMembershipFromGuild(string PlayerID, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "RemoveGuildMemberFromGuildSharedGroup";
		request.ParamsEncoded = "{\"PlayerID\":\"" + PlayerID + "\",\"GuildGroupID\":\""+guildGroupID+"\"}";
		Debug.Log("POSILAM NA SERVER 2 : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, RemovePlayerMembershipFromGuildCallback, OnPlayFabError,null);
	}
	void RemovePlayerMembershipFromGuildCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Hracuv membership smazan z guildy");
		RemovePlayerFromGuildConnection(RemovePlayerFromGuild_PlayerID.text);
	}

	public void RemovePlayerFromGuildConnectionClicked()
	{
		RemovePlayerFromGuildConnection (RemovePlayerFromGuild_PlayerID.text);
	}

	private void RemovePlayerFromGuildConnection(string PlayerIDtoRemove)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "RemovePlayerFromGuildConnection";
		request.ParamsEncoded = "{\"playerIDToRemove\":\""+PlayerIDtoRemove+"\"}";
		Debug.Log("POSILAM NA SERVER 3 : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, RemovePlayerFromGuildConnectionCallback, OnPlayFabError,null);
	}
	void RemovePlayerFromGuildConnectionCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("hrac smazan guild connections");
	}



	public void AddPlayerToMyGuildConnectionOnly(string playerIDToAdd, string guildMasterID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "AddPlayerToGuildConnection";
		request.ParamsEncoded = "{\"PlayerIdToAdd\":\""+playerIDToAdd+"\",\"PlayerIdGuildmaster\":\""+guildMasterID+"\"}";

		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, AddPlayerToMyGuildConnectionOnlyCallback, OnPlayFabError,null);

	}
	void AddPlayerToMyGuildConnectionOnlyCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("hrac pridan do Guild->Player Connections");

	}

	public void AddPlayerToMyGuildConnection(string playerIDToAdd, string guildMasterID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "AddPlayerToGuildConnection";
		request.ParamsEncoded = "{\"PlayerIdToAdd\":\""+playerIDToAdd+"\",\"PlayerIdGuildmaster\":\""+guildMasterID+"\"}";

		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, AddPlayerToMyGuildConnectionCallback, OnPlayFabError,null);

	}
	void AddPlayerToMyGuildConnectionCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("hrac pridan do Guild->Player Connections");
		AddPlayerMembershipToGuild (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text + "_guild");

	}
	private void AddPlayerMembershipToGuild(string PlayerID, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "AddGuildMemberToGuild";
		request.ParamsEncoded = "{\"PlayerIDToAdd\":\"" + PlayerID + "\",\"GuildGroupID\":\""+guildGroupID+"\"}";
		Debug.Log("POSILAM NA SERVER 2 : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, AddPlayerMembershipToGuildCallback, OnPlayFabError,null);
	}
	void AddPlayerMembershipToGuildCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Hracuv membership pridan do guildy");
		AddPlayerRecordsToGuild (RemovePlayerFromGuild_PlayerID.text, RemovePlayerFromGuild_GuildID.text + "_guild", "Test Player", "5");
	}


	private void AddPlayerRecordsToGuild(string PlayerID, string guildGroupID, string PlayerName, string PlayerCrusade)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "AddPlayerRecordsToGuild";
		request.ParamsEncoded = "{\"PlayerName\":\"Name_"+PlayerID+"\",\"CrusadeReached\":\"CrusadeReached_"+PlayerID+"\",\"Donate\":\"Donate_"+PlayerID+"\",\"GuildGroupID\":\""+guildGroupID+"\",\"PlayerNameOnly\":\""+PlayerName+"\",\"CrusadeReachedOnly\":\""+PlayerCrusade+"\"}";

		Debug.Log("POSILAM NA SERVER : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, AddPlayerRecordsToGuildCallback, OnPlayFabError,null);
	}
	void AddPlayerRecordsToGuildCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Hracuvy records pridany do guildy");
	}

	private void SavePlayerHonor(string PlayerID, string guildGroupID, string DonateAmount)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "SavePlayerGuildDonate";
		request.ParamsEncoded = "{\"DonateName\":\"Donate_"+PlayerID+"\",\"GuildGroupID\":\""+guildGroupID+"\",\"DonateAmount\":\""+DonateAmount+"\"}";


		Debug.Log("POSILAM NA SERVER : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, SavePlayerHonorCallback, OnPlayFabError,null);
	}
	void SavePlayerHonorCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Hracuvy donate zmenen");
	}


	private void RemoveKeyFromSharedGroup(string keyToRemove, string guildGroupID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "RemoveKeyFromSharedGroup";
		request.ParamsEncoded = "{\"GuildGroupID\":\""+guildGroupID+"\",\"Key\":\""+keyToRemove+"\"}";

		Debug.Log("POSILAM NA SERVER : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, RemoveKeyFromSharedGroupCallback, OnPlayFabError,null);
	}
	void RemoveKeyFromSharedGroupCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Key Smazan");
	}



	public void SavePlayerHonorClicked()
	{
		SavePlayerHonor(playfabID_Input.text,Guild_Input.text,CrusadeLevel_Input.text);
	}
	public void DeleteKeyClicked()
	{
		RemoveKeyFromSharedGroup(CrusadeLevel_Input.text,Guild_Input.text);
	}
	#endregion



	#region ERROR
	private void OnPlayFabError(PlayFabError error)
	{
		Debug.Log("Got an error: " + error.Error +
			" ErrorMessage: " + error.ErrorMessage +
			" HttpCode: " + error.HttpCode);
		if(error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password") || error.Error == PlayFabErrorCode.InvalidPassword)
		{
			Debug.Log("Invalid pass");
		} 
		else if(error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username")
			|| error.Error == PlayFabErrorCode.InvalidUsername)
		{
			Debug.Log("Invalid username");
		}
		else if(error.Error == PlayFabErrorCode.EmailAddressNotAvailable)
		{
			Debug.Log("email not available");
		}
		else if(error.Error == PlayFabErrorCode.UsernameNotAvailable)
		{
			Debug.Log("Username not available");
		}
		else if(error.Error == PlayFabErrorCode.UnableToConnectToDatabase || error.Error == PlayFabErrorCode.ServiceUnavailable
			|| error.Error == PlayFabErrorCode.InternalServerError || error.Error == PlayFabErrorCode.JavascriptException)
		{
			Debug.Log("Connection Lost?!");
		}
		else if(error.Error == PlayFabErrorCode.Success)
		{
			Debug.Log("Connection Lost?! - Success error");
		}
		else if(error.Error == PlayFabErrorCode.AccountBanned)
		{
			Debug.Log("Account Banned");
		}
	}
	#endregion

	#region GUILD VIKOMPENZACE
	/// <summary>
	/// /////GUILD VIKOMPENZACE //////
	/// </summary>

	#region GUILD HONOR ALL
	public void LoadGuildHonorLeaderboard()
	{
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = 100,
				StatisticName = "Guild_Honor"
			}, 
			LoadGuildHonorLeaderboardCallback, OnPlayFabError);
	}
	private void LoadGuildHonorLeaderboardCallback(GetLeaderboardResult result)
	{
		Debug.Log("--------------------------GUILD HONOR LEADERBOARDS--------------------------------");
		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Gems : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
		}
		Debug.Log("---------------------------GUILD HONOR LEADERBOARDS-----------------------------");
		FillLeaderBoard (result);
	}
	#endregion




	#region GUILD CRUSADE ALL
	public void LoadGuildCrusadeLeaderboard()
	{
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = 100,
				StatisticName = "Guild_Crusade"
			}, 
			LoadGuildCrusadeLeaderboardCallback, OnPlayFabError);
	}
	private void LoadGuildCrusadeLeaderboardCallback(GetLeaderboardResult result)
	{
		Debug.Log("--------------------------GUILD CRUSADE LEADERBOARDS--------------------------------");
		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Gems : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
		}
		Debug.Log("---------------------------GUILD CRUSADE LEADERBOARDS-----------------------------");
		FillLeaderBoard (result);
	}
	#endregion


	#region GEMS
	public void LoadGemLeaderboard()
	{
		// An empty or non-numeric start position reads as 0, the top.
		int startPosition;
		int.TryParse(FromPosition_Input.text, out startPosition);
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = GEMS_RETURN_COUNT,
				StatisticName = "Player_Gems",
				StartPosition = startPosition
			}, 
			LoadGemLeaderboardCallback, OnPlayFabError);
	}
	private void LoadGemLeaderboardCallback(GetLeaderboardResult result)
	{
		Debug.Log("--------------------------GEMS LEADERBOARDS--------------------------------");
		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Gems : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
		}
		Debug.Log("---------------------------GEMS LEADERBOARDS-----------------------------");
		FillLeaderBoard (result);
	}
	#endregion

	#region VALOR
	public void LoadValorLeaderboard()
	{
		// An empty or non-numeric start position reads as 0, the top.
		int startPosition;
		int.TryParse(FromPosition_Input.text, out startPosition);
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = ARENA_VALOR_RETURN_COUNT,
				StatisticName = "Arena_ValorArena_Session_9",
				StartPosition = startPosition
			}, 
			LoadValorLeaderboardCallback, OnPlayFabError);
	}
	private void LoadValorLeaderboardCallback(GetLeaderboardResult result)
	{
		Debug.Log("--------------------------VALOR LEADERBOARDS--------------------------------");
		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Valor : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
		}
		Debug.Log("---------------------------VALOR LEADERBOARDS-----------------------------");
		FillLeaderBoard (result);
	}
	#endregion

	#region ODMENA INDIVIDUALS VALOR
	public void AwardForArenaValor()
	{
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = 100,
				StatisticName = "Arena_ValorArena_Session_9",
				StartPosition = 0
			}, 
			AwardForArenaValorCallback, OnPlayFabError);
	}
	private void AwardForArenaValorCallback(GetLeaderboardResult result)
	{
		Debug.Log("--------------------------VALOR LEADERBOARDS--------------------------------");
		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Valor : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
			GiveArenaRewardsForValor (entry.PlayFabId,"Card_Legendary","Gems_Small", "Meat_250");
		}
		Debug.Log("---------------------------VALOR LEADERBOARDS-----------------------------");
	}


	private void GiveArenaRewardsForValor(string playerID, string prize1, string prize2, string prize3)
	{
		Debug.Log("Udeluji odmenu hraci : " + playerID);
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "Grant3ItemsToPlayer";
		request.ParamsEncoded = "{\"PlayerID\":\"" + playerID + "\",\"ItemId1\":\""+prize1+"\",\"ItemId2\":\""+prize2+"\",\"ItemId3\":\""+prize3+"\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, GiveArenaRewardsForValorCallback, OnPlayFabError,null);

	}
	void GiveArenaRewardsForValorCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Odmena udelena!");
	}
	#endregion

	#endregion


	#region OPONENT DECK LAYOUT
	/// <summary>
	/// /////OPONENT DECK LAYOUT //////
	/// </summary>
	private void LoadupOponentDeckFromStrings()
	{
		OponentDeck.Clear ();

		string[] cardStrings = oponent_Deck_string.Split (';');
		foreach (string i in cardStrings) {
			if (i != string.Empty) {
				OponentDeck.Add (int.Parse (i));
			}
		}
		int j = 0;
		foreach (Card myCard in OponentCards_UI) {
			myCard.MyGO.SetActive (false);
		}
		foreach (int cardID in OponentDeck) {
			OponentCards_UI [j].Card_ID_by_INT = cardID;
			OponentCards_UI[j].MyGO.SetActive(true);
			j++;
		}

		Debug.Log ("Nepriteluv Deck ma karet: " + OponentDeck.Count +"1. karta je :"+(OponentDeck.Count > 0 ? ((CardManager.ALL_CARDS)OponentDeck[0]).ToString() : ""));
	}

	public void GetOponentDeck()
	{
		PlayFab.ClientModels.GetUserDataRequest request = new PlayFab.ClientModels.GetUserDataRequest();
		request.PlayFabId = playfabID_Input.text;
		PlayFabClientAPI.GetUserData(request,
			//result callback
			GetOponentDeckCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}

	void GetOponentDeckCallback(PlayFab.ClientModels.GetUserDataResult result)
	{

		if(result.Data.ContainsKey("PlayerCards_Deck"))
		{
			Oponent_Deck_string= result.Data["PlayerCards_Deck"].Value.ToString();
		}
		else
		{
			Oponent_Deck_string= "5;12;13;19";
		}
		LoadupOponentDeckFromStrings ();
	}
	#endregion

	#region RANKING
	public void FillLeaderBoard( GetLeaderboardResult  result)
	{
		foreach (Transform child in UI_Marker.transform) {
			GameObject.Destroy (child.gameObject);
		}

		Vector3 currentPosition = UI_Marker.transform.position;

		UI_Content.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, 40 * result.Leaderboard.Count);

		int PlacesCounter = result.Leaderboard.Count > 0 ? result.Leaderboard [0].Position : 0;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			PlacesCounter++;
			GameObject newResult = GameObject.Instantiate (Rank_Entry, currentPosition, new Quaternion ());
			newResult.transform.SetParent (UI_Marker.transform.gameObject.transform);
			newResult.transform.localScale = new Vector3 (1, 1, 1);

			Admin_RankEntry storeResult = newResult.GetComponent<Admin_RankEntry> ();
			if(entry.DisplayName!=null)
				storeResult.Name.text = entry.DisplayName;
			storeResult.ID.text=entry.PlayFabId;
			storeResult.Rank.text = PlacesCounter.ToString ();
			storeResult.ValorGems.text = entry.StatValue.ToString();
			currentPosition.y = currentPosition.y - 25f;
			storeResult.RefreshEntry ();
		}
	}
	#endregion

	#region BANNING
	/// <summary>
	/// /////Banning//////
	/// </summary>
	public void BanPlayer()
	{
		PlayFab.ClientModels.ReportPlayerClientRequest request = new PlayFab.ClientModels.ReportPlayerClientRequest();
		request.ReporteeId = playfabID_Input.text;
		request.Comment = "Je to cheater";
		PlayFabClientAPI.ReportPlayer(request,
			//result callback
			BanPlayerCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}

	public void BanPlayerCallback(PlayFab.ClientModels.ReportPlayerClientResult result)
	{
		Debug.Log("Player Reported");
	}
	#endregion
		
	#region TESTING

	#region LOAD GUILD SHARED GROUP
	public void GetGuildSharedGroup(string guildGroupID)
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = guildGroupID;
		request.GetMembers = true;
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			GetGuildSharedGroupCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}

	void GetGuildSharedGroupCallback(PlayFab.ClientModels.GetSharedGroupDataResult result)
	{

		// HONOR COUNTER

		Debug.Log ("--------Guild_Shared---------");
		Debug.Log ("--------Members---------");
		foreach (string member in result.Members) {
			Debug.Log (member);
		}

		int HonorCounter = 0;
		Debug.Log ("--------Records---------");
		foreach (KeyValuePair<string,SharedGroupDataRecord> item in result.Data) {

			if (item.Key == null) {
				Debug.Log ("doprdky Key je null");
			}
			else if (item.Value == null) 
			{
				Debug.Log ("doprdky Value je null : "+item.Key);
			}
			else if (item.Value.Value == null) 
			{
				Debug.Log ("doprdky item.Value.Value je null : "+item.Key);
			}
			else {
				Debug.Log (item.Key.ToString () + " : " + item.Value.Value.ToString ());
			}


			if (item.Key.StartsWith ("Honor_")) {
				HonorCounter = HonorCounter + int.Parse (item.Value.Value);
			}

		}
		Debug.Log ("TotalHonor: " + HonorCounter);
		Debug.Log ("---------END--Guild_Shared--END---------");
		FillGuildMembersLeaderBoard (result);
	}
	#endregion

	#region DELETE HONOR FROM GUILDS

	public void DeleteHonorPointFromEveryGuild()
	{
		PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
			{
				MaxResultsCount = 100,
				StatisticName = "Guild_Honor"
			}, 
			DeleteHonorPointFromEveryGuildCallback, OnPlayFabError);
	}
	private void DeleteHonorPointFromEveryGuildCallback(GetLeaderboardResult result)
	{
		StartCoroutine (CallDeletes (result));
	}
	private IEnumerator CallDeletes( GetLeaderboardResult result)
	{

		int PlacesCounter =  1;
		foreach(PlayerLeaderboardEntry entry in result.Leaderboard) {
			Debug.Log(PlacesCounter + ".) " + entry.StatValue.ToString() + " Honor : " + entry.PlayFabId + " - "+entry.DisplayName);
			PlacesCounter++;
			if (entry.StatValue>=0)
			{
				GetGuildMembersHonorRecords (entry.PlayFabId);
				yield return new WaitForSeconds (8);
			}

		}
	}

	public void GetGuildMembersHonorRecords(string guildmasterID)
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = guildmasterID+"_guild";
		request.GetMembers = true;
		GuildmasterID_guildyCoZrovnaMazu = guildmasterID;
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			GetGuildMembersHonorRecordsCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}


	public void GetGuildMembersHonorRecords()
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = Guild_Input.text;
		request.GetMembers = true;
		GuildmasterID_guildyCoZrovnaMazu = Guild_Input.text.Replace("_guild", "");
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			GetGuildMembersHonorRecordsCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}




	void GetGuildMembersHonorRecordsCallback(PlayFab.ClientModels.GetSharedGroupDataResult result)
	{
		string currentProcessedID = GuildmasterID_guildyCoZrovnaMazu;

		List<string> storeHonorRecords = new List<string> ();
		Debug.Log ("--------Guild_Shared---------");
		Debug.Log ("--------Members---------");
		foreach (string member in result.Members) {
			Debug.Log (member);
		}

		Debug.Log ("--------Records---------");
		foreach (KeyValuePair<string,SharedGroupDataRecord> item in result.Data) {

			if (item.Key.StartsWith ("Honor_") &&int.Parse(item.Value.Value)>0) {
				storeHonorRecords.Add (item.Key);
			}

		}
		Debug.Log ("---------END--Guild_Shared--END---------");
		if (storeHonorRecords.Count > 10) {
			Debug.LogWarning ("GUILDA MA MOC _HONOR zaznamu!: " + storeHonorRecords.Count.ToString () + ":" + currentProcessedID);
		}
		RemoveHonorPointsFromGuild (storeHonorRecords, currentProcessedID);

	}

	#endregion



	#region LOAD REPORTED PLAYERS
	public void GetReportedPlayerRecords()
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = "ReportedPlayers_SharedGroup";
		request.GetMembers = false;
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			GetReportedPlayerRecordsCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}

	void GetReportedPlayerRecordsCallback(PlayFab.ClientModels.GetSharedGroupDataResult result)
	{
		Debug.Log ("--------ReportedPlayers---------");
		Debug.Log ("--------Records---------");
		foreach (KeyValuePair<string,SharedGroupDataRecord> item in result.Data) {
			Debug.Log (item.Key + " - " + item.Value.Value +" - " + item.Value.LastUpdated.ToString ());
		}
		Debug.Log ("---------END--ReportedPlayers--END---------");
	}
	#endregion

	#region LOAD FRIENDS SHARED GROUP
	public void ShowFriendsSharedGroup()
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = RemovePlayerFromGuild_PlayerID.text+"_FriendsShared";
		request.GetMembers = false;
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			ShowFriendsSharedGroupCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}




	void ShowFriendsSharedGroupCallback(PlayFab.ClientModels.GetSharedGroupDataResult result)
	{
		Debug.Log ("--------FriendsSharedGroup---------");
		Debug.Log ("--------Records---------");
		foreach (KeyValuePair<string,SharedGroupDataRecord> item in result.Data) {
			Debug.Log (item.Key + " - " + item.Value.Value +" - " + item.Value.LastUpdated.ToString ());
		}
		Debug.Log ("---------END--FriendsSharedGroup--END---------");
	}
	#endregion

	#region SAVE HONOR POINTS
	private void RemoveHonorPointsFromGuild(List<string> honorRecords, string guildmasterID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "RemoveGuildHonorRecords";
		request.ParamsEncoded = "{\"GuildGroupID\":\"" + guildmasterID +"_guild"+ "\"";
		for (int i = 0; i < honorRecords.Count; i++) {
			request.ParamsEncoded =request.ParamsEncoded + ",\"Player"+i+"\":\"" + honorRecords[i] + "\"";
		}
		request.ParamsEncoded = request.ParamsEncoded + "}";
		Debug.Log("POSILAM NA SERVER : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, RemoveHonorPointsFromGuildCallback, OnPlayFabError,null);
		ResetGuildMasterHonor (guildmasterID);
	}





	void RemoveHonorPointsFromGuildCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Honorpoints smazanyz Guildy");
	}
	#endregion

	#region RESET MY HONOR
	public void test()
	{
		Debug.Log (RemovePlayerFromGuild_GuildID.text);
	}



	private void ResetGuildMasterHonor()
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "ResetGuildmasterHonor";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"PlayerID\":\"" + RemovePlayerFromGuild_GuildID.text + "\"}");
		request.ParamsEncoded = "{\"PlayerID\":\""+RemovePlayerFromGuild_GuildID.text+"\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, ResetGuildMasterHonorCallback, OnPlayFabError,null);
	}

	private void ResetGuildMasterHonor(string guildMasterID)
	{
		PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
		request.ActionId = "ResetGuildmasterHonor";
		Debug.Log("Tohle poslu na server");
		Debug.Log("{\"PlayerID\":\"" + guildMasterID + "\"}");
		request.ParamsEncoded = "{\"PlayerID\":\""+ guildMasterID+"\"}";
		Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
		PlayFabClientAPI.RunCloudScript(request, ResetGuildMasterHonorCallback, OnPlayFabError,null);
	}
	void ResetGuildMasterHonorCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Honor GM resetovan zmenen");
	}
	#endregion

	#region GUILD VIKOMPENZACE - CALLS
	/// <summary>
	/// /////GUILD VIKOMPENZACE //////
	/// </summary>
	public void GiveGuildAwards_Rank1()
	{
		GiveGuildRewardsForHonor ("Gems_4000","Dust_50000", "Gold_1000000");
	}
	public void GiveGuildAwards_Rank2()
	{
		GiveGuildRewardsForHonor ("Gems_3000","Dust_40000", "Gold_750000");
	}
	public void GiveGuildAwards_Rank3()
	{
		GiveGuildRewardsForHonor ("Gems_2000","Dust_30000", "Gold_500000");
	}
	public void GiveGuildAwards_Rank46()
	{
		GiveGuildRewardsForHonor ("Gems_1000","Dust_20000", "Gold_350000");
	}

	public void GiveGuildAwards_Rank710()
	{
		GiveGuildRewardsForHonor ("Gems_750","Dust_12500", "Gold_200000");
	}
	public void GiveGuildAwards_Rank1115()
	{
		GiveGuildRewardsForHonor ("Gems_375","Dust_6250", "Gold_100000");
	}

	private void GiveGuildRewardsForHonor(string prize1, string prize2, string prize3)
	{
		foreach(string playerID in GuildMembersList)
		{
			Debug.Log("Udeluji odmenu hraci : " + playerID);
			PlayFab.ClientModels.RunCloudScriptRequest request = new PlayFab.ClientModels.RunCloudScriptRequest();
			request.ActionId = "Grant3ItemsToPlayer";
			request.ParamsEncoded = "{\"PlayerID\":\"" + playerID + "\",\"ItemId1\":\""+prize1+"\",\"ItemId2\":\""+prize2+"\",\"ItemId3\":\""+prize3+"\"}";
			Debug.Log("request.ParamsEncoded : "+ request.ParamsEncoded);
			PlayFabClientAPI.RunCloudScript(request, GiveGuildRewardsForHonorCallback, OnPlayFabError,null);
		}

	}
	void GiveGuildRewardsForHonorCallback(PlayFab.ClientModels.RunCloudScriptResult result)
	{
		Debug.Log("Odmena udelena!");
	}
	#endregion


	#region GUILD_MEMBER RANKING
	public void FillGuildMembersLeaderBoard( GetSharedGroupDataResult result)
	{
		GuildMembersList.Clear ();
		GuildMembersList = new List<string>(result.Members);
		Debug.Log ("Poceet Memberu: "+GuildMembersList.Count);
		foreach (Transform child in UI_Marker.transform) {
			GameObject.Destroy (child.gameObject);
		}

		Vector3 currentPosition = UI_Marker.transform.position;

		Dictionary<string,int> HonorCounts = new Dictionary<string, int> ();
		Dictionary<string,int> DonateCounts = new Dictionary<string, int> ();
		Dictionary<string,string> NameCounts = new Dictionary<string, string> ();
		Dictionary<string,string> CrusadeCounts = new Dictionary<string, string> ();

		CrusadeNumber.text = result.Data ["Guild_Crusade"].Value;
		GuildName.text = result.Data ["Guild_Name"].Value;
		GuildMessage.text = result.Data ["Guild_Message"].Value;
		foreach (KeyValuePair<string,SharedGroupDataRecord >item in result.Data) {

			if (item.Key.StartsWith ("Donate_")) {
				string ID = item.Key.Remove (0, 7);
				DonateCounts.Add (ID, int.Parse(item.Value.Value));
			}

			if (item.Key.StartsWith ("Honor_")) {
				string ID = item.Key.Remove (0, 6);
				HonorCounts.Add (ID, int.Parse(item.Value.Value));
			}
			if (item.Key.StartsWith ("CrusadeReached_")) {
				string ID = item.Key.Remove (0, 15);
				CrusadeCounts.Add (ID, item.Value.Value);

			}
			if (item.Key.StartsWith ("Name_")) {
				string ID = item.Key.Remove (0, 5);
				NameCounts.Add (ID, item.Value.Value);
			}
		}
		if (result.Data.ContainsKey ("Guild_Chat")) {
			Debug.Log ("GuildChat:");
			Debug.Log (result.Data ["Guild_Chat"].Value);
		}
		List<KeyValuePair<string,int>> myList = DonateCounts.ToList();

		myList.Sort((firstPair,nextPair) =>
			{
				return nextPair.Value.CompareTo(firstPair.Value);
			}
		);

		foreach(KeyValuePair<string,int> item in myList) {
			GameObject newResult = GameObject.Instantiate (GuildRank_Entry, currentPosition, new Quaternion ());
			newResult.transform.SetParent (UI_Marker.transform.gameObject.transform);
			newResult.transform.localScale = new Vector3 (1, 1, 1);

			GuildMember_Ranking_Entry storeResult = newResult.GetComponent<GuildMember_Ranking_Entry> ();
			storeResult.Name.text = NameCounts [item.Key];
			storeResult.CrusadeReached.text = CrusadeCounts [item.Key];
			storeResult.Donate.text = item.Value.ToString ("#,##0");
			storeResult.PlayerID = item.Key;

			if (HonorCounts.ContainsKey (item.Key)) {
				storeResult.Honor.text = HonorCounts [item.Key].ToString();
			} else {
				storeResult.Honor.text = "0";
			}

			currentPosition.y = currentPosition.y - 30f;
		}
		int TotalDonate = 0;
		foreach (KeyValuePair<string,int> item in DonateCounts) {
			TotalDonate = TotalDonate + item.Value;
		}
		GuildDonated.text = TotalDonate.ToString();
	}
	#endregion
	#endregion

	#region BUTTONS
	public void ShowGuildClicked()
	{
		GetGuildSharedGroup(Guild_Input.text);
	}
	public void SaveGuildMessageClicked()
	{
		SaveGuildMessage("Welcome everyone!Have fun!",Guild_Input.text);
	}

	public void SaveCrusadeLevelClicked()
	{
		SaveGuildCrusadeLevel(CrusadeLevel_Input.text,Guild_Input.text);
	}

	public void SaveGuildNameClicked()
	{
		SaveGuildName(CrusadeLevel_Input.text,Guild_Input.text);
	}

	public void SaveOfferedLeadershipClicked()
	{
		SaveOfferedLeadership(CrusadeLevel_Input.text,Guild_Input.text);
	}
	#endregion


	#region LOAD GUILD CONNECTIONS SHARED
	public void GetGuildConnectionsSharedGroup()
	{
		PlayFab.ClientModels.GetSharedGroupDataRequest request = new PlayFab.ClientModels.GetSharedGroupDataRequest();
		request.SharedGroupId = "GuildConnections_Shared";
		request.GetMembers = true;
		PlayFabClientAPI.GetSharedGroupData(request,
			//result callback
			GetGuildConnectionsSharedGroupCallback,
			//error callback
			OnPlayFabError, null//userstate
		);
	}

	void GetGuildConnectionsSharedGroupCallback(PlayFab.ClientModels.GetSharedGroupDataResult result)
	{
		Dictionary<string,int> GuildCounts = new Dictionary<string, int> ();
		Debug.Log ("--------GuildConnections_Shared---------");
		Debug.Log ("--------Members---------");
		foreach (string member in result.Members) {
			Debug.Log (member);
		}

		Debug.Log ("--------Records---------");
		foreach (KeyValuePair<string,SharedGroupDataRecord> item in result.Data) {
			Debug.Log (item.Key.ToString () + " : " + item.Value.Value.ToString ());
			if (GuildCounts.ContainsKey (item.Value.Value)) {
				int currentCount = GuildCounts [item.Value.Value];
				currentCount++;
				GuildCounts [item.Value.Value] = currentCount;
			} else {
				GuildCounts.Add (item.Value.Value, 1);
			}
		}
		Debug.Log ("---------END--GuildConnections_Shared--END---------");

		Debug.Log ("---------START--GuildConnections_Shared_Members--END---------");
		foreach (KeyValuePair<string,int> member in GuildCounts) {
			Debug.Log (member.Key.ToString () + " : " + member.Value.ToString ());
		}
		Debug.Log ("---------END--GuildConnections_Shared_Members--END---------");
	}
	#endregion

}
