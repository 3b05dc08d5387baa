using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia.Lantelin.Account
{
	/// <summary>
	/// What the login found out about the title's and the player's data.
	/// </summary>
	public class LOGIN_STAUS
	{
		// No other device's session is live on this account.
		public bool MULTIPLE_LOGIN_DETECTION_OK;
		// The app is not older than the title's Client_Version.
		public bool VERSION_OK;
		// The player's data carries the soft-ban flag.
		public bool SOFT_BANNED;
	}

	/// <summary>
	/// Holds the static Login(): a class can't declare a member with its own name (Login.Login()).
	/// </summary>
	public abstract class LoginTask
	{
		public static void Login()
		{
			Account.Login.Start();
		}
	}

	/// <summary>
	/// Logs in with the device id (creating the account on the first start), hands the title data,
	/// the player's data and the inventory to the registered participants, then raises success with
	/// the login's status, or the fail/banned event. Participants and handlers are for one login.
	/// </summary>
	public class Login : LoginTask
	{
		const string VERSION_KEY = "Client_Version";
		const string SESSION_KEY = "Login_Session";
		const string SOFT_BAN_KEY = "Soft_Banned";
		// A session counts as live for this long after its login.
		const int SESSION_MINUTES = 10;

		public static event Action<LOGIN_STAUS> OnLoginSuccessEvent;
		public static event Action<string> OnLoginFailEvent;
		public static event Action<string> OnAccountBannedEvent;

		public static PlayerBehaviourMonitor BehaviouralMonitor { get; set; }
		public static string PlayFabId { get; private set; }

		static List<IPlayFabLoginParticipantInventory> inventoryParticipants = new List<IPlayFabLoginParticipantInventory>();
		static List<IPlayFabLoginParticipantUser> userParticipants = new List<IPlayFabLoginParticipantUser>();
		static List<IPlayFabLoginParticipantTitle> titleParticipants = new List<IPlayFabLoginParticipantTitle>();

		static Dictionary<string, string> titleData;
		static Dictionary<string, UserDataRecord> userData;
		static LOGIN_STAUS status;

		public static void AddLoginParticipantInventory(IPlayFabLoginParticipantInventory participant)
		{
			inventoryParticipants.Add(participant);
		}

		public static void AddLoginParticipantUser(IPlayFabLoginParticipantUser participant)
		{
			userParticipants.Add(participant);
		}

		public static void AddLoginParticipantTitle(IPlayFabLoginParticipantTitle participant)
		{
			titleParticipants.Add(participant);
		}

		internal static void Start()
		{
			LoginWithCustomIDRequest request = new LoginWithCustomIDRequest();
			request.TitleId = PlayFabSettings.TitleId;
			request.CustomId = SystemInfo.deviceUniqueIdentifier;
			request.CreateAccount = true;
			PlayFabClientAPI.LoginWithCustomID(request, LoggedIn, Failed);
		}

		static void LoggedIn(LoginResult result)
		{
			PlayFabId = result.PlayFabId;
			PlayFabClientAPI.GetTitleData(new GetTitleDataRequest(), TitleDataLoaded, Failed);
		}

		static void TitleDataLoaded(GetTitleDataResult result)
		{
			titleData = result.Data;
			foreach (IPlayFabLoginParticipantTitle participant in titleParticipants)
			{
				participant.TitleDataReceived(result);
			}
			PlayFabClientAPI.GetUserData(new GetUserDataRequest(), UserDataLoaded, Failed);
		}

		static void UserDataLoaded(GetUserDataResult result)
		{
			userData = result.Data;
			foreach (IPlayFabLoginParticipantUser participant in userParticipants)
			{
				participant.UserDataReceived(result);
			}
			PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), InventoryLoaded, Failed);
		}

		static void InventoryLoaded(GetUserInventoryResult result)
		{
			foreach (IPlayFabLoginParticipantInventory participant in inventoryParticipants)
			{
				participant.InventoryReceived(result);
			}

			status = new LOGIN_STAUS();
			status.MULTIPLE_LOGIN_DETECTION_OK = !IsAnotherSessionLive();
			status.VERSION_OK = !titleData.ContainsKey(VERSION_KEY) || new Version(Application.version) >= new Version(titleData[VERSION_KEY]);
			status.SOFT_BANNED = userData.ContainsKey(SOFT_BAN_KEY) && userData[SOFT_BAN_KEY].Value == true.ToString();

			if (!status.MULTIPLE_LOGIN_DETECTION_OK)
			{
				Succeeded();
				return;
			}

			// This device's session becomes the live one; the server's time stamp on it syncs the clock.
			UpdateUserDataRequest request = new UpdateUserDataRequest();
			request.Data = new Dictionary<string, string> { { SESSION_KEY, SystemInfo.deviceUniqueIdentifier } };
			request.Permission = UserDataPermission.Private;
			PlayFabClientAPI.UpdateUserData(request, SessionSaved, Failed);
		}

		static bool IsAnotherSessionLive()
		{
			if (!userData.ContainsKey(SESSION_KEY))
			{
				return false;
			}
			UserDataRecord session = userData[SESSION_KEY];
			return session.Value != SystemInfo.deviceUniqueIdentifier && ServerTime.GetSoftServerTime() - session.LastUpdated < TimeSpan.FromMinutes(SESSION_MINUTES);
		}

		static void SessionSaved(UpdateUserDataResult result)
		{
			GetUserDataRequest request = new GetUserDataRequest();
			request.Keys = new List<string> { SESSION_KEY };
			PlayFabClientAPI.GetUserData(request, SessionRead, Failed);
		}

		static void SessionRead(GetUserDataResult result)
		{
			ServerTime.Sync(result.Data[SESSION_KEY].LastUpdated);
			Succeeded();
		}

		static void Succeeded()
		{
			Action<LOGIN_STAUS> handler = OnLoginSuccessEvent;
			Finish();
			if (handler != null) handler(status);
		}

		static void Failed(PlayFabError error)
		{
			Action<string> handler = error.Error == PlayFabErrorCode.AccountBanned ? OnAccountBannedEvent : OnLoginFailEvent;
			Finish();
			if (handler != null) handler(error.ErrorMessage);
		}

		static void Finish()
		{
			inventoryParticipants.Clear();
			userParticipants.Clear();
			titleParticipants.Clear();
			OnLoginSuccessEvent = null;
			OnLoginFailEvent = null;
			OnAccountBannedEvent = null;
		}
	}

	/// <summary>
	/// Watches the player's account from the login on: it reports the items and balances the login found.
	/// </summary>
	public class PlayerBehaviourMonitor : IPlayFabLoginParticipantInventory
	{
		public void InventoryReceived(GetUserInventoryResult result)
		{
			string balances = string.Empty;
			foreach (KeyValuePair<string, int> currency in result.VirtualCurrency)
			{
				balances = balances + currency.Key + "=" + currency.Value + " ";
			}
			Debug.Log("Login inventory: " + result.Inventory.Count + " items, " + balances);
		}
	}
}
