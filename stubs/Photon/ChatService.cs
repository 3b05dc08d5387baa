// Stands in for the Photon Chat server: one in-process service shared by every ChatClient of the
// process. It keeps each channel's history, who is connected and subscribed, statuses and friends.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon.Chat
{
	public static class ChatService
	{
		static readonly List<ChatClient> clients = new List<ChatClient>();
		// Channel name -> (sender, message), oldest first.
		static readonly Dictionary<string, List<KeyValuePair<string, object>>> history = new Dictionary<string, List<KeyValuePair<string, object>>>();

		// Forgets every connection and channel.
		public static void Reset()
		{
			clients.Clear();
			history.Clear();
		}

		// Custom authentication: the connection needs a "token" parameter.
		internal static void Connect(ChatClient client)
		{
			AuthenticationValues auth = client.AuthValues;
			string token;
			if (auth == null || !auth.Parameters.TryGetValue("token", out token) || string.IsNullOrEmpty(token))
			{
				client.Post(l => l.DebugReturn(DebugLevel.ERROR, "Authentication failed: no token"));
				client.Post(l => l.OnChatStateChange(ChatState.Disconnected));
				client.Post(l => l.OnDisconnected());
				return;
			}

			// A new connection of the same user replaces the old one.
			foreach (ChatClient old in clients.Where(c => c.UserId == auth.UserId).ToList())
			{
				Disconnect(old);
			}

			client.UserId = auth.UserId;
			client.Connected = true;
			clients.Add(client);
			client.Post(l => l.OnChatStateChange(ChatState.ConnectedToFrontEnd));
			client.Post(l => l.OnConnected());
		}

		internal static void Disconnect(ChatClient client)
		{
			clients.Remove(client);
			client.Connected = false;
			client.Post(l => l.OnChatStateChange(ChatState.Disconnected));
			client.Post(l => l.OnDisconnected());
		}

		internal static void Subscribe(ChatClient client, string[] channels, int messagesFromHistory)
		{
			if (!client.Connected) return;

			foreach (string name in channels)
			{
				if (!client.PublicChannels.ContainsKey(name))
				{
					client.PublicChannels.Add(name, new ChatChannel(name));
				}
			}
			client.Post(l => l.OnSubscribed(channels, channels.Select(c => true).ToArray()));

			foreach (string name in channels)
			{
				List<KeyValuePair<string, object>> past;
				if (history.TryGetValue(name, out past) && past.Count > 0 && messagesFromHistory > 0)
				{
					var last = past.Skip(Math.Max(0, past.Count - messagesFromHistory)).ToList();
					client.Receive(name, last.Select(m => m.Key).ToArray(), last.Select(m => m.Value).ToArray());
				}
			}
		}

		// Reaches every client subscribed to the channel, the sender too.
		internal static void Publish(ChatClient sender, string channelName, object message)
		{
			if (!sender.Connected) return;

			List<KeyValuePair<string, object>> past;
			if (!history.TryGetValue(channelName, out past))
			{
				past = new List<KeyValuePair<string, object>>();
				history.Add(channelName, past);
			}
			past.Add(new KeyValuePair<string, object>(sender.UserId, message));

			foreach (ChatClient c in clients.Where(c => c.PublicChannels.ContainsKey(channelName)))
			{
				c.Receive(channelName, new[] { sender.UserId }, new[] { message });
			}
		}

		// Tells every client that has this user as a friend.
		internal static void SetStatus(ChatClient client, int status)
		{
			if (!client.Connected) return;

			client.Status = status;
			foreach (ChatClient c in clients.Where(c => c.Friends.Contains(client.UserId)))
			{
				c.Post(l => l.OnStatusUpdate(client.UserId, status, false, null));
			}
		}

		// Friends already online are reported at once.
		internal static void AddFriends(ChatClient client, string[] friends)
		{
			if (!client.Connected) return;

			client.Friends.UnionWith(friends);
			foreach (ChatClient c in clients.Where(c => friends.Contains(c.UserId) && c.Status != ChatUserStatus.Offline))
			{
				string user = c.UserId;
				int status = c.Status;
				client.Post(l => l.OnStatusUpdate(user, status, false, null));
			}
		}
	}
}
