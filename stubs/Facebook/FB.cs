// Stands in for the Facebook SDK (Facebook.Unity), a sign-in service that this machine has no way to:
// nobody is ever logged in, and a login answers cancelled on a later frame.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result);

	public class AccessToken
	{
		public string TokenString;
	}

	public interface ILoginResult
	{
		bool Cancelled { get; }
		string Error { get; }
		AccessToken AccessToken { get; }
	}

	public static class FB
	{
		public static bool IsLoggedIn
		{
			get { return false; }
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			StandInLoop.Post(() =>
			{
				if (callback != null) callback(new CancelledLogin());
			});
		}

		class CancelledLogin : ILoginResult
		{
			public bool Cancelled { get { return true; } }
			public string Error { get { return null; } }
			public AccessToken AccessToken { get { return null; } }
		}
	}
}
