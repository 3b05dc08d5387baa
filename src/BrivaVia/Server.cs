using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia.Lantelin.Social
{
	/// <summary>
	/// News the title publishes for its players. NewGame: the promo of another game, a version and a
	/// link in the title data; a promo the player resolved (PlayerManager.Lantelin_NewGame_Version) is
	/// not offered again.
	/// </summary>
	public static class Server
	{
		const string NEW_GAME_VERSION_KEY = "NewGame_Version";
		const string NEW_GAME_URL_KEY = "NewGame_URL";

		public static void CheckNewData()
		{
			GetTitleDataRequest request = new GetTitleDataRequest();
			request.Keys = new List<string> { NEW_GAME_VERSION_KEY, NEW_GAME_URL_KEY };
			PlayFabClientAPI.GetTitleData(request, result =>
			{
				if (result.Data.ContainsKey(NEW_GAME_VERSION_KEY) && result.Data.ContainsKey(NEW_GAME_URL_KEY)
					&& int.Parse(result.Data[NEW_GAME_VERSION_KEY]) > PlayerManager.instance.Lantelin_NewGame_Version)
				{
					NewGame.version = int.Parse(result.Data[NEW_GAME_VERSION_KEY]);
					NewGame.url = result.Data[NEW_GAME_URL_KEY];
					Debug.Log("New game " + NewGame.version + ": " + NewGame.url);
				}
			}, error => Debug.Log("Server.CheckNewData: " + error.ErrorMessage));
		}

		public static class NewGame
		{
			internal static int version;
			internal static string url;

			public static void OpenNewGameLink()
			{
				if (url != null)
				{
					Application.OpenURL(url);
				}
			}

			public static void SetCurrentNewGameAsResolved()
			{
				url = null;
				// The player's data keeps the resolved version (saving it comes back here, then equal).
				if (version > PlayerManager.instance.Lantelin_NewGame_Version)
				{
					PlayerManager.instance.Lantelin_NewGame_Version = version;
				}
			}
		}
	}
}
