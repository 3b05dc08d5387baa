using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia.Lantelin
{
	/// <summary>
	/// A game day is a calendar day (UTC) of the server time. The last game day the player started is
	/// kept in the player's data, so a new day is started once, on whichever login or check sees it first.
	/// </summary>
	public static class GameDayClock
	{
		const string LAST_DAY_KEY = "GameDay_Last";
		const float CHECK_PERIOD = 60f;

		static DateTime lastDay;

		/// <summary>
		/// Answers true when today differs from the stored day, and then stores today.
		/// </summary>
		public static void CheckNewGameDayNow(Action<bool> onChecked)
		{
			GetUserDataRequest request = new GetUserDataRequest();
			request.Keys = new List<string> { LAST_DAY_KEY };
			PlayFabClientAPI.GetUserData(request, result =>
			{
				DateTime today = ServerTime.GetSoftServerTime().Date;
				string todayText = today.ToString("yyyy-MM-dd");
				bool isNewDay = !result.Data.ContainsKey(LAST_DAY_KEY) || result.Data[LAST_DAY_KEY].Value != todayText;
				lastDay = today;
				if (isNewDay)
				{
					UpdateUserDataRequest save = new UpdateUserDataRequest();
					save.Data = new Dictionary<string, string> { { LAST_DAY_KEY, todayText } };
					save.Permission = UserDataPermission.Private;
					PlayFabClientAPI.UpdateUserData(save, saved => { }, LogError);
				}
				onChecked(isNewDay);
			}, LogError);
		}

		static void LogError(PlayFabError error)
		{
			Debug.Log("GameDayClock: " + error.Error + " " + error.ErrorMessage);
		}

		public static class Checker
		{
			public static event Action NewGameDayStartedEvent;

			/// <summary>
			/// While the game runs, checks every minute whether the server date moved on.
			/// </summary>
			public static void StartOngoingCheck()
			{
				if (UnityEngine.Object.FindObjectOfType<CheckerLoop>() == null)
				{
					new GameObject("GameDayClock").AddComponent<CheckerLoop>();
				}
			}

			internal static void Check()
			{
				if (ServerTime.GetSoftServerTime().Date != lastDay)
				{
					CheckNewGameDayNow(isNewDay =>
					{
						if (isNewDay && NewGameDayStartedEvent != null)
						{
							NewGameDayStartedEvent();
						}
					});
				}
			}
		}

		class CheckerLoop : MonoBehaviour
		{
			IEnumerator Start()
			{
				while (true)
				{
					yield return new WaitForSeconds(CHECK_PERIOD);
					Checker.Check();
				}
			}
		}
	}
}
