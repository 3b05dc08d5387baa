/*
 * LinkFacebook asks PlayFab for the account info first. An account that is already linked raises
 * only the already-linked event; otherwise the Facebook login callback passes its token on to
 * PlayFab. Failures of the lookup, the login and the link all reach listeners as one message
 * through the fail event.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia.Lantelin
{
	/// <summary>
	/// Links the PlayFab account with the player's Facebook account: a Facebook login, then
	/// PlayFab's LinkFacebookAccount with its access token.
	/// </summary>
	public static class LinkerFacebook
	{
		public static event Action OnAlreadyLinkedEvent;
		public static event Action<string> OnLinkFailEvent;
		public static event Action OnLinkSuccessEvent;

		/// <summary>
		/// Linked means the account info carries Facebook info. A failed lookup skips onResult and
		/// raises the fail event instead.
		/// </summary>
		public static void IsFacebookLinked(Action<bool> onResult)
		{
			// No PlayFabId: the logged-in player's own account.
			PlayFabClientAPI.GetAccountInfo(new GetAccountInfoRequest(), result => onResult(result.AccountInfo.FacebookInfo != null), error => LinkFailed(error.ErrorMessage));
		}

		public static void LinkFacebook()
		{
			IsFacebookLinked(isLinked =>
			{
				if (isLinked)
				{
					if (OnAlreadyLinkedEvent != null) OnAlreadyLinkedEvent();
				}
				else
				{
					FB.LogInWithReadPermissions(new List<string> { "public_profile", "user_friends" }, FacebookLoggedIn);
				}
			});
		}

		static void FacebookLoggedIn(ILoginResult result)
		{
			// A cancelled login is checked first, so it gets its own message rather than the error
			// text.
			if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
			{
				LinkFailed(result.Cancelled ? "Facebook login cancelled" : result.Error);
				return;
			}

			LinkFacebookAccountRequest request = new LinkFacebookAccountRequest();
			request.AccessToken = result.AccessToken.TokenString;
			PlayFabClientAPI.LinkFacebookAccount(request, linked =>
			{
				if (OnLinkSuccessEvent != null) OnLinkSuccessEvent();
			}, error => LinkFailed(error.ErrorMessage));
		}

		static void LinkFailed(string message)
		{
			if (OnLinkFailEvent != null) OnLinkFailEvent(message);
		}
	}
}
