// Stands in for Photon Chat's small types (ExitGames.Client.Photon.Chat): the listener interface,
// a channel as the client keeps it, the authentication values and the status and state codes.
using System.Collections.Generic;

namespace ExitGames.Client.Photon.Chat
{
	public interface IChatClientListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnDisconnected();
		void OnConnected();
		void OnChatStateChange(ChatState state);
		void OnGetMessages(string channelName, string[] senders, object[] messages);
		void OnPrivateMessage(string sender, object message, string channelName);
		void OnSubscribed(string[] channels, bool[] results);
		void OnUnsubscribed(string[] channels);
		void OnStatusUpdate(string user, int status, bool gotMessage, object message);
	}

	// A subscribed channel on the client: the messages received so far, oldest first, and beside each the
	// user ID that the server authenticated as its sender.
	public class ChatChannel
	{
		public readonly string Name;
		public readonly List<object> Messages = new List<object>();
		public readonly List<string> Senders = new List<string>();

		public ChatChannel(string name)
		{
			Name = name;
		}
	}

	public enum CustomAuthenticationType
	{
		Custom
	}

	public class AuthenticationValues
	{
		public string UserId;
		public CustomAuthenticationType AuthType;
		internal readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();

		public AuthenticationValues(string userId)
		{
			UserId = userId;
		}

		public void AddAuthParameter(string key, string value)
		{
			Parameters[key] = value;
		}
	}

	// Status codes as the friends' list reads them: 0 offline, 2 online (chatting).
	public static class ChatUserStatus
	{
		public const int Offline = 0;
		public const int Online = 2;
	}

	public enum ChatState
	{
		ConnectedToFrontEnd,
		Disconnected
	}
}

namespace ExitGames.Client.Photon
{
	public enum DebugLevel
	{
		ERROR
	}
}
