// Stand-in for the PlayFab Unity SDK (legacy client API): the calls, settings, errors and request/result models
// that the game and its admin scene use. Each call is carried out by the stand-in service (PlayFabStandIn.cs)
// and its result or error comes back on a later frame through the Unity stand-in's player loop.
using System;
using System.Collections.Generic;
using PlayFab.ClientModels;
using PlayFab.Internal;

namespace PlayFab
{
	public static class PlayFabSettings
	{
		static string titleId;

		// The title's id from title.json unless set.
		public static string TitleId
		{
			get { return titleId ?? PlayFabStandIn.Title.TitleId; }
			set { titleId = value; }
		}
	}

	/// <summary>
	/// Only these codes exist here, and they take the default values counting up from 0. A cast to
	/// int therefore gives numbers other than PlayFab's codes: InvalidParams is 1000 there, but 1
	/// here.
	/// </summary>
	public enum PlayFabErrorCode
	{
		Success,
		InvalidParams,
		NotAuthenticated,
		AccountNotFound,
		AccountBanned,
		InvalidUsername,
		InvalidPassword,
		EmailAddressNotAvailable,
		UsernameNotAvailable,
		NameNotAvailable,
		UnableToConnectToDatabase,
		ServiceUnavailable,
		InternalServerError,
		JavascriptException,
		FacebookAPIError,
		ItemNotFound,
		NoRemainingUses,
		InvalidSharedGroupId,
		InvalidReceipt
	}

	/// <summary>
	/// The SDK's PlayFabError also has HttpStatus, CustomData and a GenerateErrorReport method.
	/// None of these exist in this stub, so code that uses them does not build against it.
	/// </summary>
	public class PlayFabError
	{
		public int HttpCode;
		public PlayFabErrorCode Error;
		public string ErrorMessage;
		public Dictionary<string, List<string>> ErrorDetails;
	}

	// Push tokens come from Google Cloud Messaging on an Android device; this machine has none.
	public static class PlayFabGoogleCloudMessaging
	{
		public static void GetToken()
		{
			UnityEngine.Debug.Log("[gcm] no Google Cloud Messaging on this device: no push token");
		}
	}

	public static class PlayFabClientAPI
	{
		static void Call<TRequest, TResult>(TRequest request, Func<TRequest, TResult> work, Action<TResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			PlayFabStandIn.Call(() => work(request), resultCallback, errorCallback);
		}

		/// <summary>
		/// customData is ignored by every call in this class. The PlayFab SDK hands it back as
		/// CustomData on the result or the error.
		/// </summary>
		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.LoginWithCustomID, resultCallback, errorCallback);
		}

		public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.LoginWithAndroidDeviceID, resultCallback, errorCallback);
		}

		public static void LoginWithEmailAddress(LoginWithEmailAddressRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.LoginWithEmailAddress, resultCallback, errorCallback);
		}

		public static void RegisterPlayFabUser(RegisterPlayFabUserRequest request, Action<RegisterPlayFabUserResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.RegisterPlayFabUser, resultCallback, errorCallback);
		}

		public static void GetAccountInfo(GetAccountInfoRequest request, Action<GetAccountInfoResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetAccountInfo, resultCallback, errorCallback);
		}

		public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.UpdateUserTitleDisplayName, resultCallback, errorCallback);
		}

		public static void GetUserCombinedInfo(GetUserCombinedInfoRequest request, Action<GetUserCombinedInfoResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetUserCombinedInfo, resultCallback, errorCallback);
		}

		public static void LinkFacebookAccount(LinkFacebookAccountRequest request, Action<LinkFacebookAccountResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.LinkFacebookAccount, resultCallback, errorCallback);
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetUserData, resultCallback, errorCallback);
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.UpdateUserData, resultCallback, errorCallback);
		}

		public static void UpdateUserStatistics(UpdateUserStatisticsRequest request, Action<UpdateUserStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.UpdateUserStatistics, resultCallback, errorCallback);
		}

		public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetLeaderboard, resultCallback, errorCallback);
		}

		public static void GetLeaderboardAroundCurrentUser(GetLeaderboardAroundCurrentUserRequest request, Action<GetLeaderboardAroundCurrentUserResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetLeaderboardAroundCurrentUser, resultCallback, errorCallback);
		}

		public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetUserInventory, resultCallback, errorCallback);
		}

		public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.AddUserVirtualCurrency, resultCallback, errorCallback);
		}

		public static void SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.SubtractUserVirtualCurrency, resultCallback, errorCallback);
		}

		public static void UnlockContainerItem(UnlockContainerItemRequest request, Action<UnlockContainerItemResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.UnlockContainerItem, resultCallback, errorCallback);
		}

		public static void ConsumeItem(ConsumeItemRequest request, Action<ConsumeItemResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.ConsumeItem, resultCallback, errorCallback);
		}

		public static void OpenTrade(OpenTradeRequest request, Action<OpenTradeResponse> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.OpenTrade, resultCallback, errorCallback);
		}

		public static void GetPlayerTrades(GetPlayerTradesRequest request, Action<GetPlayerTradesResponse> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetPlayerTrades, resultCallback, errorCallback);
		}

		public static void CreateSharedGroup(CreateSharedGroupRequest request, Action<CreateSharedGroupResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.CreateSharedGroup, resultCallback, errorCallback);
		}

		public static void GetSharedGroupData(GetSharedGroupDataRequest request, Action<GetSharedGroupDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetSharedGroupData, resultCallback, errorCallback);
		}

		public static void UpdateSharedGroupData(UpdateSharedGroupDataRequest request, Action<UpdateSharedGroupDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.UpdateSharedGroupData, resultCallback, errorCallback);
		}

		public static void AddSharedGroupMembers(AddSharedGroupMembersRequest request, Action<AddSharedGroupMembersResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.AddSharedGroupMembers, resultCallback, errorCallback);
		}

		public static void RemoveSharedGroupMembers(RemoveSharedGroupMembersRequest request, Action<RemoveSharedGroupMembersResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.RemoveSharedGroupMembers, resultCallback, errorCallback);
		}

		public static void AddFriend(AddFriendRequest request, Action<AddFriendResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.AddFriend, resultCallback, errorCallback);
		}

		public static void RemoveFriend(RemoveFriendRequest request, Action<RemoveFriendResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.RemoveFriend, resultCallback, errorCallback);
		}

		public static void GetFriendsList(GetFriendsListRequest request, Action<GetFriendsListResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetFriendsList, resultCallback, errorCallback);
		}

		public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetTitleData, resultCallback, errorCallback);
		}

		public static void GetTitleNews(GetTitleNewsRequest request, Action<GetTitleNewsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetTitleNews, resultCallback, errorCallback);
		}

		public static void GetPhotonAuthenticationToken(GetPhotonAuthenticationTokenRequest request, Action<GetPhotonAuthenticationTokenResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetPhotonAuthenticationToken, resultCallback, errorCallback);
		}

		public static void AndroidDevicePushNotificationRegistration(AndroidDevicePushNotificationRegistrationRequest request, Action<AndroidDevicePushNotificationRegistrationResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.AndroidDevicePushNotificationRegistration, resultCallback, errorCallback);
		}

		public static void ReportPlayer(ReportPlayerClientRequest request, Action<ReportPlayerClientResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.ReportPlayer, resultCallback, errorCallback);
		}

		public static void GetCloudScriptUrl(GetCloudScriptUrlRequest request, Action<GetCloudScriptUrlResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.GetCloudScriptUrl, resultCallback, errorCallback);
		}

		public static void RunCloudScript(RunCloudScriptRequest request, Action<RunCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.RunCloudScript, resultCallback, errorCallback);
		}

		public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.ValidateGooglePlayPurchase, resultCallback, errorCallback);
		}

		public static void ValidateIOSReceipt(ValidateIOSReceiptRequest request, Action<ValidateIOSReceiptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null)
		{
			Call(request, PlayFabStandIn.ValidateIOSReceipt, resultCallback, errorCallback);
		}
	}
}

namespace PlayFab.ClientModels
{
	// Accounts and logins
	public class LoginWithCustomIDRequest { public string TitleId; public string CustomId; public bool? CreateAccount; }
	public class LoginWithAndroidDeviceIDRequest { public string TitleId; public string AndroidDeviceId; public bool? CreateAccount; }
	public class LoginWithEmailAddressRequest { public string TitleId; public string Email; public string Password; }
	/// <summary>
	/// Holds only PlayFabId. The SDK's LoginResult also gives SessionTicket and NewlyCreated, which
	/// are absent here.
	/// </summary>
	public class LoginResult { public string PlayFabId; }
	public class RegisterPlayFabUserRequest { public string TitleId; public string Username; public string Email; public string Password; }
	public class RegisterPlayFabUserResult { }

	public class GetAccountInfoRequest { public string PlayFabId; }
	public class GetAccountInfoResult { public UserAccountInfo AccountInfo; }
	public class UserAccountInfo { public string PlayFabId; public UserTitleInfo TitleInfo; public UserFacebookInfo FacebookInfo; }
	public class UserTitleInfo { public string DisplayName; }
	public class UserFacebookInfo { public string FacebookId; public string FullName; }
	public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
	public class UpdateUserTitleDisplayNameResult { }
	public class GetUserCombinedInfoRequest { public string PlayFabId; public string TitleDisplayName; public bool? GetAccountInfo; public bool? GetUserData; public List<string> UserDataKeys; }
	public class GetUserCombinedInfoResult { public string PlayFabId; public UserAccountInfo AccountInfo; public Dictionary<string, UserDataRecord> Data; }
	public class LinkFacebookAccountRequest { public string AccessToken; }
	public class LinkFacebookAccountResult { }

	// Player data and statistics
	public enum UserDataPermission { Private, Public }
	public class UserDataRecord { public string Value; public DateTime LastUpdated; public UserDataPermission? Permission; }
	public class GetUserDataRequest { public string PlayFabId; public List<string> Keys; }
	public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data; }
	public class UpdateUserDataRequest { public Dictionary<string, string> Data; public UserDataPermission? Permission; }
	public class UpdateUserDataResult { }

	public class UpdateUserStatisticsRequest { public Dictionary<string, int> UserStatistics; }
	public class UpdateUserStatisticsResult { }
	public class PlayerLeaderboardEntry { public string PlayFabId; public string DisplayName; public int StatValue; public int Position; }
	public class GetLeaderboardRequest { public string StatisticName; public int StartPosition; public int? MaxResultsCount; }
	public class GetLeaderboardResult { public List<PlayerLeaderboardEntry> Leaderboard; }
	public class GetLeaderboardAroundCurrentUserRequest { public string StatisticName; public int? MaxResultsCount; }
	public class GetLeaderboardAroundCurrentUserResult { public List<PlayerLeaderboardEntry> Leaderboard; }

	// Currencies, catalog and inventory
	public class ItemInstance { public string ItemId; public string ItemInstanceId; public int? RemainingUses; public string Annotation; public string BundleParent; }
	public class GetUserInventoryRequest { }
	public class GetUserInventoryResult { public List<ItemInstance> Inventory; public Dictionary<string, int> VirtualCurrency; }
	public class AddUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
	public class SubtractUserVirtualCurrencyRequest { public string VirtualCurrency; public int Amount; }
	/// <summary>
	/// The SDK's result also reports PlayFabId and BalanceChange. Here only the currency code and
	/// the new balance exist.
	/// </summary>
	public class ModifyUserVirtualCurrencyResult { public string VirtualCurrency; public int Balance; }
	public class UnlockContainerItemRequest { public string ContainerItemId; }
	public class UnlockContainerItemResult { public string UnlockedItemInstanceId; public List<ItemInstance> GrantedItems; public Dictionary<string, uint> VirtualCurrency; }
	public class ConsumeItemRequest { public string ItemInstanceId; public int ConsumeCount; }
	public class ConsumeItemResult { public string ItemInstanceId; public int RemainingUses; }

	/// <summary>
	/// A subset of the SDK's TradeInfo: Status, AllowedPlayerIds, the accepted player and instance
	/// ids, and the opened, filled and cancelled times are absent.
	/// </summary>
	public class TradeInfo { public string TradeId; public string OfferingPlayerId; public List<string> OfferedCatalogItemIds; public List<string> RequestedCatalogItemIds; }
	public class OpenTradeRequest { public List<string> OfferedInventoryInstanceIds; public List<string> RequestedCatalogItemIds; }
	public class OpenTradeResponse { public TradeInfo Trade; }
	public class GetPlayerTradesRequest { }
	public class GetPlayerTradesResponse { public List<TradeInfo> OpenedTrades; public List<TradeInfo> AcceptedTrades; }

	// Shared groups
	public class SharedGroupDataRecord { public string Value; public DateTime LastUpdated; public UserDataPermission? Permission; }
	public class CreateSharedGroupRequest { public string SharedGroupId; }
	public class CreateSharedGroupResult { }
	public class GetSharedGroupDataRequest { public string SharedGroupId; public List<string> Keys; public bool? GetMembers; }
	public class GetSharedGroupDataResult { public Dictionary<string, SharedGroupDataRecord> Data; public List<string> Members; }
	public class UpdateSharedGroupDataRequest { public string SharedGroupId; public Dictionary<string, string> Data; public UserDataPermission? Permission; }
	public class UpdateSharedGroupDataResult { }
	public class AddSharedGroupMembersRequest { public string SharedGroupId; public List<string> PlayFabIds; }
	public class AddSharedGroupMembersResult { }
	public class RemoveSharedGroupMembersRequest { public string SharedGroupId; public List<string> PlayFabIds; }
	public class RemoveSharedGroupMembersResult { }

	// Friends
	public class FriendInfo { public string FriendPlayFabId; public string TitleDisplayName; public UserFacebookInfo FacebookInfo; }
	public class AddFriendRequest { public string FriendPlayFabId; }
	public class AddFriendResult { public bool Created; }
	public class RemoveFriendRequest { public string FriendPlayFabId; }
	public class RemoveFriendResult { }
	public class GetFriendsListRequest { public bool? IncludeFacebookFriends; public bool? IncludeSteamFriends; }
	public class GetFriendsListResult { public List<FriendInfo> Friends; }

	// Title data and news
	public class GetTitleDataRequest { public List<string> Keys; }
	public class GetTitleDataResult { public Dictionary<string, string> Data; }
	/// <summary>
	/// The SDK's news item also has a NewsId, which is absent here.
	/// </summary>
	public class TitleNewsItem { public DateTime Timestamp; public string Title; public string Body; }
	public class GetTitleNewsRequest { public int? Count; }
	public class GetTitleNewsResult { public List<TitleNewsItem> News; }

	// Photon, push, reports, cloud script, receipts
	public class GetPhotonAuthenticationTokenRequest { public string PhotonApplicationId; }
	public class GetPhotonAuthenticationTokenResult { public string PhotonCustomAuthenticationToken; }
	public class AndroidDevicePushNotificationRegistrationRequest { public string DeviceToken; public bool? SendPushNotificationConfirmation; public string ConfirmationMessege; }
	public class AndroidDevicePushNotificationRegistrationResult { }
	public class ReportPlayerClientRequest { public string ReporteeId; public string Comment; }
	public class ReportPlayerClientResult { }
	public class GetCloudScriptUrlRequest { public int? Version; public bool? Testing; }
	public class GetCloudScriptUrlResult { }
	public class RunCloudScriptRequest { public string ActionId; public string ParamsEncoded; }
	public class RunCloudScriptResult { }
	public class ValidateGooglePlayPurchaseRequest { public string ReceiptJson; public string Signature; }
	public class ValidateGooglePlayPurchaseResult { }
	public class ValidateIOSReceiptRequest { public string ReceiptData; public string CurrencyCode; public int PurchasePrice; }
	public class ValidateIOSReceiptResult { }
}
