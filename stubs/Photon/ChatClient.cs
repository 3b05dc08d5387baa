// Stands in for Photon Chat's ChatClient (ExitGames.Client.Photon.Chat): one user's connection to the
// in-process ChatService. Callbacks wait in the client's queue until its Service() delivers them.
using System;
using System.Collections.Generic;

namespace ExitGames.Client.Photon.Chat
{
	public class ChatClient
	{
		public AuthenticationValues AuthValues;
		public string ChatRegion;
		// The channels this client is subscribed to, by name.
		public readonly Dictionary<string, ChatChannel> PublicChannels = new Dictionary<string, ChatChannel>();

		internal string UserId;
		internal bool Connected;
		internal int Status = ChatUserStatus.Offline;
		internal readonly HashSet<string> Friends = new HashSet<string>();

		readonly IChatClientListener listener;
		readonly Queue<Action<IChatClientListener>> pending = new Queue<Action<IChatClientListener>>();

		public ChatClient(IChatClientListener listener)
		{
			this.listener = listener;
		}

		public void Connect(string appId, string appVersion, AuthenticationValues authValues)
		{
			if (authValues != null)
			{
				AuthValues = authValues;
			}
			ChatService.Connect(this);
		}

		public void Disconnect()
		{
			ChatService.Disconnect(this);
		}

		// Delivers the callbacks queued before this call; those they cause wait for the next one.
		public void Service()
		{
			for (int n = pending.Count; n > 0; n--)
			{
				pending.Dequeue()(listener);
			}
		}

		public void Subscribe(string[] channels, int messagesFromHistory)
		{
			ChatService.Subscribe(this, channels, messagesFromHistory);
		}

		public void PublishMessage(string channelName, object message)
		{
			ChatService.Publish(this, channelName, message);
		}

		public void SetOnlineStatus(int status)
		{
			ChatService.SetStatus(this, status);
		}

		public void AddFriends(string[] friends)
		{
			ChatService.AddFriends(this, friends);
		}

		internal void Post(Action<IChatClientListener> callback)
		{
			pending.Enqueue(callback);
		}

		// Messages join the channel's list when they are delivered, just before OnGetMessages.
		internal void Receive(string channelName, string[] senders, object[] messages)
		{
			Post(l =>
			{
				ChatChannel channel;
				if (PublicChannels.TryGetValue(channelName, out channel))
				{
					channel.Messages.AddRange(messages);
					channel.Senders.AddRange(senders);
				}
				l.OnGetMessages(channelName, senders, messages);
			});
		}
	}
}
