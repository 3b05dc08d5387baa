/*
 * Runs the chat, friends and trade screens for several devices that share one stored state,
 * switching between them with Start. Setup helpers write directly through the PlayFab client
 * (friends, shared groups, cloud script) to create what another player's game would have written,
 * and a fresh Start then makes the scene load it. Extra Photon chat clients, built by Chat and
 * drained with Service, publish and receive beside the scene's own client. Chat messages carry
 * four semicolon-separated fields: name, sender id, a number and body. Friend events are
 * shared-group entries keyed "sender id;type;" with "name;amount" values.
 */
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.Chat;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

// Chat, friends and trade: two players on one PlayFab state, a second chat client beside the scene's.
public class SocialTests : SceneTest
{
	/// <summary>
	/// Friend event list; Event is the path of an entry cloned into it.
	/// </summary>
	const string Events = "FriendsManager/FriendEventsList_GO";
	const string Event = Events + "/FriendEventEntry_Prefab(Clone)";
	const string Request = "FriendsManager/SendFriendshipRequestWindow";

	// Another player's chat client.
	class Other : IChatClientListener
	{
		/// <summary>
		/// Each received message is recorded as "channel:message", so assertions can tell which
		/// channel carried it.
		/// </summary>
		public readonly List<string> Got = new List<string>();
		public void DebugReturn(DebugLevel level, string message) { }
		public void OnDisconnected() { }
		public void OnConnected() { }
		public void OnChatStateChange(ChatState state) { }
		public void OnGetMessages(string channelName, string[] senders, object[] messages) { Got.AddRange(messages.Select(m => channelName + ":" + m)); }
		public void OnPrivateMessage(string sender, object message, string channelName) { }
		public void OnSubscribed(string[] channels, bool[] results) { }
		public void OnUnsubscribed(string[] channels) { }
		public void OnStatusUpdate(string user, int status, bool gotMessage, object message) { }
	}

	/// <summary>
	/// Connects a further client as userId and subscribes it to the given channels with up to 20
	/// history messages. Only one Service call is made before returning, so callers call Service
	/// again to receive.
	/// </summary>
	ChatClient Chat(Other listener, string userId, params string[] channels)
	{
		var client = new ChatClient(listener);
		var auth = new AuthenticationValues(userId);
		auth.AddAuthParameter("token", "t");
		client.Connect("standin-chat", "1.0", auth);
		client.Subscribe(channels, 20);
		client.Service();
		return client;
	}

	/// <summary>
	/// PlayFab id of the player most recently started.
	/// </summary>
	string Me() { return Find<PlayfabManager>().PlayfabID; }

	// Logs in as the device and takes a display name.
	string Player(string device, string name)
	{
		// Each device is one player on the shared state; the display name is what requests and
		// referrals look players up by.
		Start(device);
		Run("click PlayfabManager UpdateUserTitleName " + name, "wait 1");
		return Me();
	}

	void SendRequest(string name)
	{
		Run("type " + Request + "/FriendName_Input " + name, "click " + Request + " SendRequestClicked", "wait 1");
	}

	// Bob (player-2) is in Alice's (player-1) guild; Alice logs in again.
	string[] Guild()
	{
		// Both players must exist with names before the group is built; the first player is then
		// started so the API calls below act as the guildmaster.
		string alice = Player("player-1", "Alice"), bob = Player("player-2", "Bob");
		Start("player-1");
		// The group id is the guildmaster's id plus "_guild", member names are stored under
		// "Name_" keys, and the cloud script links each member, guildmaster included, to the
		// guildmaster.
		PlayFabClientAPI.CreateSharedGroup(new CreateSharedGroupRequest { SharedGroupId = alice + "_guild" }, null, null);
		PlayFabClientAPI.AddSharedGroupMembers(new AddSharedGroupMembersRequest { SharedGroupId = alice + "_guild", PlayFabIds = new List<string> { bob } }, null, null);
		PlayFabClientAPI.UpdateSharedGroupData(new UpdateSharedGroupDataRequest { SharedGroupId = alice + "_guild", Data = new Dictionary<string, string> { { "Name_" + alice, "Alice" }, { "Name_" + bob, "Bob" } } }, null, null);
		foreach (string member in new[] { alice, bob })
			PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest { ActionId = "AddPlayerToGuildConnection", ParamsEncoded = "{\"PlayerIdToAdd\":\"" + member + "\",\"PlayerIdGuildmaster\":\"" + alice + "\"}" }, null, null);
		// A new start makes the scene load the guild it did not have at login.
		Start("player-1");
		return new[] { alice, bob };
	}

	// Puts friend events into this player's own group, as the friends' games would.
	void StoreEvents(params string[] keysAndValues)
	{
		var data = new Dictionary<string, string>();
		// Arguments come in key and value pairs; an odd count fails on the missing value.
		for (int i = 0; i < keysAndValues.Length; i += 2) data[keysAndValues[i]] = keysAndValues[i + 1];
		// The group is named after the current player's id plus "_FriendsShared".
		PlayFabClientAPI.UpdateSharedGroupData(new UpdateSharedGroupDataRequest { SharedGroupId = Me() + "_FriendsShared", Data = data }, null, null);
	}

	[Fact]
	public void ChatConnectsAfterLoginJoinsGeneralAndShowsOthersMessages()
	{
		var chat = Find<ChatClientPhotonManager>();
		// After login the scene's client is already in the general channel; without a guild the
		// guild chat button stays hidden.
		Assert.True(chat.ChatClientPhoton.PublicChannels.ContainsKey("channel_general"));
		Assert.False(chat.GuildChatButton.gameObject.activeSelf);
		Chat(new Other(), "B").PublishMessage("channel_general", "Bob;B;2;hello all");
		// Carol's message in Bob's name and ID is not shown.
		Chat(new Other(), "C").PublishMessage("channel_general", "Bob;B;2;from carol");
		string shown = Run("wait 0.1", "show ChatClientPhotonManager/ChatBox");
		Assert.Contains("ChatEntryPrebaf(Clone)/PlayerName: [Bob]", shown);
		Assert.Contains("ChatEntryPrebaf(Clone)/Body: hello all", shown);
		Assert.DoesNotContain("from carol", shown);
		// The sender's name shows in the fixed colour 76, 137, 222.
		Assert.Equal((Color)new Color32(76, 137, 222, 255), chat.ChatBox.GetComponentInChildren<Chat_Entry>().PlayerName.color);
	}

	[Fact]
	public void MessageIsCensoredSentAndShown()
	{
		var bob = new Other();
		var client = Chat(bob, "B", "channel_general");
		// The name is set first so the message carries it; typing submits the text, the semicolon
		// is removed and "ass" becomes three stars.
		string printed = Run("click PlayfabManager UpdateUserTitleName Alice", "wait 0.5", "type ChatClientPhotonManager/Message_Input you ass; hi", "wait 0.1");
		Assert.Contains("[fsm] counter_FSM: MessageSent", printed);
		client.Service();
		// The third field is 0 for this player and the id field is the player's own id.
		Assert.Equal("channel_general:Alice;" + Me() + ";0;you *** hi", bob.Got.Single());
		string shown = Run("show ChatClientPhotonManager");
		Assert.Contains("ChatEntryPrebaf(Clone)/Body: you *** hi", shown);
		// The input line prints with no text, so it was cleared after sending.
		Assert.Contains("ChatClientPhotonManager/Message_Input\n", shown);
	}

	[Fact]
	public void ChatButtonConnectsAgainAfterDisconnect()
	{
		var chat = Find<ChatClientPhotonManager>();
		var first = chat.ChatClientPhoton;
		Run("click ChatClientPhotonManager ChatButtonClicked");
		// While connected, the button keeps the existing client.
		Assert.Same(first, chat.ChatClientPhoton);
		// Connecting another client under the scene's own user id is expected to disconnect the
		// scene's client, as the printed line shows.
		Chat(new Other(), Me());
		Assert.Contains("Photon : Disconnected!", Run("wait 0.1"));
		Run("click ChatClientPhotonManager ChatButtonClicked", "wait 0.5");
		// After the disconnect, the button creates a new client, which joins general again.
		Assert.NotSame(first, chat.ChatClientPhoton);
		Assert.True(chat.ChatClientPhoton.PublicChannels.ContainsKey("channel_general"));
	}

	[Fact]
	public void GuildMemberGetsGuildChannelAndGuildmatesStatuses()
	{
		string[] ids = Guild();
		var chat = Find<ChatClientPhotonManager>();
		Assert.True(chat.GuildChatButton.gameObject.activeSelf);
		Assert.True(chat.ChatClientPhoton.PublicChannels.ContainsKey("channel_" + ids[0] + "_guild"));
		var row = chat.StatusBox.GetComponentInChildren<ChatStatus_Entry>();
		Assert.Equal("[Bob]", row.PlayerName.text);
		// A guildmate's status starts gray and turns green once their client reports online.
		Assert.Equal(Color.gray, row.Status_Image.color);
		Chat(new Other(), ids[1]).SetOnlineStatus(ChatUserStatus.Online);
		Run("wait 0.1");
		Assert.Equal(Color.green, row.Status_Image.color);
	}

	[Fact]
	public void SwitchingChannelSendsToGuild()
	{
		string[] ids = Guild();
		var bob = new Other();
		var client = Chat(bob, ids[1], "channel_general", "channel_" + ids[0] + "_guild");
		var chat = Find<ChatClientPhotonManager>();
		// State 1 selects the guild channel and turns its tab green; state 0 goes back to general.
		Run("click ChatClientPhotonManager ChangeChatState 1", "type ChatClientPhotonManager/Message_Input for guildmates", "wait 0.1");
		Assert.Equal(Color.green, chat.GuildChatText.color);
		Assert.Equal(Color.white, chat.GeneralChatText.color);
		client.Service();
		// The guild channel name is "channel_" plus the guildmaster id plus "_guild".
		Assert.Equal("channel_" + ids[0] + "_guild:Alice;" + ids[0] + ";0;for guildmates", bob.Got.Single());
		Assert.Contains("ChatStatusEntryPrebaf_Guild(Clone)/Body: for guildmates", Run("show ChatClientPhotonManager/GuildBox"));
		Run("click ChatClientPhotonManager ChangeChatState 0", "type ChatClientPhotonManager/Message_Input for all", "wait 0.1");
		client.Service();
		Assert.Equal("channel_general:Alice;" + ids[0] + ";0;for all", bob.Got.Last());
	}

	[Fact]
	public void FriendRequestSentReceivedAndAccepted()
	{
		Player("player-1", "Alice");
		Player("player-2", "Bob");
		SendRequest("Alice");
		// Sending by display name reports success at once; the receiver sees the invitation and
		// the lit badge on their next start.
		Assert.Contains(Request + "/Result_Text: Friend request sent!", Run("show " + Request));
		Start("player-1");
		Assert.Contains("Bob</color> sent you friendship invitation", Run("show " + Events));
		Assert.True(Find<FriendsManager>().FriendsImportantBadge_GO.activeSelf);
		// Accepting adds the sender to the list; the sender is told on their next start, and after
		// their own OK the event list is empty on a further start.
		Run("click " + Event + " OkButtonClicked", "wait 1");
		Assert.Contains("FriendEntry_Prefab(Clone)/DisplayName_Text: Bob", Run("show FriendsManager/FriendList_GO"));
		Start("player-2");
		Assert.Contains("Alice</color> accepted your friendship invitation", Run("show " + Events));
		Run("click " + Event + " OkButtonClicked", "wait 1");
		Assert.Contains("FriendEntry_Prefab(Clone)/DisplayName_Text: Alice", Run("show FriendsManager/FriendList_GO"));
		Start("player-2");
		Assert.DoesNotContain("FriendEventEntry", Run("show " + Events));
	}

	[Fact]
	public void FriendRequestRejected()
	{
		Player("player-1", "Alice");
		Player("player-2", "Bob");
		SendRequest("Alice");
		Start("player-1");
		// Once the sender has acknowledged a rejection, neither side has an event or a friend
		// left.
		Run("click " + Event + " CancelButtonClicked", "wait 1");
		Start("player-1");
		Assert.Equal("FriendsManager/FriendEventsList_GO\n", Run("show " + Events));
		Start("player-2");
		Assert.Contains("Alice</color> rejected your friendship invitation", Run("show " + Events));
		Run("click " + Event + " OkButtonClicked", "wait 1");
		Start("player-2");
		Assert.Equal("FriendsManager/FriendEventsList_GO\n", Run("show " + Events));
		Assert.Equal("FriendsManager/FriendList_GO\n", Run("show FriendsManager/FriendList_GO"));
	}

	[Fact]
	public void FriendRequestToUnknownNameRefused()
	{
		SendRequest("Nobody");
		// A name no player has taken gives the not-found result.
		Assert.Contains(Request + "/Result_Text: Player not found!", Run("show " + Request));
	}

	[Fact]
	public void FriendsListOpensProfileWhereBuddyCoinGiftSpendsMeatAndReachesFriend()
	{
		string bob = Player("player-2", "Bob");
		string alice = Player("player-1", "Alice");
		PlayFabClientAPI.AddFriend(new AddFriendRequest { FriendPlayFabId = bob }, null, null);
		Start("player-1");
		var pm = Find<PlayerManager>();
		// Balances are read before the gift so its cost can be measured.
		int meat = pm.Meat, coins = pm.BuddyCoins;
		Assert.Contains("FriendEntry_Prefab(Clone)/DisplayName_Text: Bob", Run("show FriendsManager/FriendList_GO"));
		string shown = Run("click FriendsManager/FriendList_GO/FriendEntry_Prefab(Clone) ButtonClicked", "wait 1", "show GUIManager/PlayerDeckInfoWindow");
		Assert.Contains("PlayerDeckInfoWindow/PlayerName_Text: Bob", shown);
		Assert.Contains("PlayerDeckInfoWindow/SendBuddyCoins\n", shown);
		// A gift costs the sender 80 meat, pays them 2 buddy coins and disables the button; the
		// friend is offered 10 coins, keyed in the counter by the sender's id.
		shown = Run("click GUIManager/PlayerDeckInfoWindow SendBuddyCoinsClicked", "wait 1", "show GUIManager");
		Assert.Contains("GUIManager/Rewards_Text: +2 Buddy Coins", shown);
		Assert.Equal(meat - 80, pm.Meat);
		Assert.Equal(coins + 2, pm.BuddyCoins);
		Assert.False(Find<GUIManager>().PlayerDeckInfoWindow.SendBuddyCoins.interactable);
		Start("player-2");
		Assert.Contains("Alice</color> sent you 10 Buddy Coins!", Run("show " + Events));
		Assert.Equal(alice, Find<FriendsManager>().BuddyCoinsCounter.Keys.Single());
	}

	[Fact]
	public void BuddyCoinsClaimedAddToBalanceAndClaimedTotal()
	{
		// Type 4 entries are coins sent and type 6 coins already claimed, per sender: 30 − 20
		// leaves 10 to claim.
		StoreEvents("B;4;", "Bob;30", "B;6;", "Bob;20");
		Start("player-1");
		var pm = Find<PlayerManager>();
		int coins = pm.BuddyCoins;
		Assert.Contains("Bob</color> sent you 10 Buddy Coins!", Run("show " + Events));
		Assert.Contains("GUIManager/Rewards_Text: +10 Buddy Coins", Run("click " + Event + " OkButtonClicked", "wait 1", "show GUIManager"));
		Assert.Equal(coins + 10, pm.BuddyCoins);
		Start("player-1");
		Assert.Equal("FriendsManager/FriendEventsList_GO\n", Run("show " + Events));
		// After the claim the claimed total for B rises from 20 to 30, and no event is left.
		Assert.Equal(30, Find<FriendsManager>().BuddyCoinsClaimed["B"]);
	}

	[Fact]
	public void ReferralSentOnceAndPaysTheReachedStep()
	{
		Player("player-1", "Alice");
		Player("player-3", "Carol");
		// An unknown name is refused and a real one is accepted.
		Assert.Contains("Message_Text: Player not found!", Run("click PlayfabManager SendFriendReferral Nobody", "wait 1", "show GUIManager"));
		Assert.Contains("Message_Text: Referral sent!", Run("click PlayfabManager SendFriendReferral Alice", "wait 1", "show GUIManager"));
		Start("player-3");
		// The same sender cannot refer again, even after a restart.
		Assert.Contains("Message_Text: Referral already sent!", Run("click PlayfabManager SendFriendReferral Alice", "wait 1", "show GUIManager"));
		Start("player-1");
		var pm = Find<PlayerManager>();
		int gems = pm.Diamonds;
		Assert.Contains("Carol</color> sent you a Referral Reward!", Run("show " + Events));
		Run("click " + Event + " OkButtonClicked", "wait 1");
		// Acknowledging raises the reached count to 1 and pays 50 gems; only the first reward step
		// shows as reached, and both the count and the empty event list survive a restart.
		Assert.Equal(1, pm.FriendReferralReached);
		Assert.Equal(gems + 50, pm.Diamonds);
		Assert.True(Find<FriendsManager>().ReferalRewards[0].Reached_GO.activeSelf);
		Assert.False(Find<FriendsManager>().ReferalRewards[1].Reached_GO.activeSelf);
		Start("player-1");
		Assert.Equal(1, Find<PlayerManager>().FriendReferralReached);
		Assert.Equal("FriendsManager/FriendEventsList_GO\n", Run("show " + Events));
	}

	[Fact]
	public void TradeWindowOpensOverMainMenu()
	{
		var trade = Find<TradeManager>();
		// The main menu is shown at start and hidden while the trade window is open.
		Assert.True(Find<PlayfabManager>().MainMenuScreen.activeSelf);
		Run("click TradeManager ShowTradeWindow");
		Assert.True(trade.TradeCanvas_GO.activeSelf);
		Assert.False(Find<PlayfabManager>().MainMenuScreen.activeSelf);
	}

	// Rules

	[Fact]
	public void ChatSkipsMalformedMessagesAndShowsNewestTwentyOnTop()
	{
		var client = Chat(new Other(), "B");
		// A non-numeric third field, or a fifth field, makes the message skipped.
		client.PublishMessage("channel_general", "Bob;B;x;bad level");
		client.PublishMessage("channel_general", "Bob;B;1;too;many");
		// Of 21 valid messages the channel keeps 20 and the box lists the newest first, so m20 is
		// on top and m0 has dropped.
		for (int i = 0; i < 21; i++) client.PublishMessage("channel_general", "Bob;B;1;m" + i);
		Run("wait 0.1");
		var chat = Find<ChatClientPhotonManager>();
		var rows = chat.ChatBox.GetComponentsInChildren<Chat_Entry>();
		Assert.Equal(20, chat.ChatClientPhoton.PublicChannels["channel_general"].Messages.Count);
		Assert.Equal(20, rows.Length);
		Assert.Equal("m20", rows.First().Body.text);
		Assert.Equal("m1", rows.Last().Body.text);
	}

	[Fact]
	public void BuddyCoinBalanceIsPerFriend()
	{
		StoreEvents("B;4;", "Bob;20", "B;6;", "Bob;20", "C;4;", "Carl;10", "D;6;", "Dan;10");
		Start("player-1");
		var fm = Find<FriendsManager>();
		// Each friend's balance is sent minus claimed: 20 − 20 = 0, then 10, then 0 − 10 = −10;
		// only the positive balance makes an event row.
		Assert.Equal(new Dictionary<string, int> { { "B", 0 }, { "C", 10 }, { "D", -10 } }, fm.BuddyCoinsCounter);
		var rows = fm.FriendEventsList_GO.GetComponentsInChildren<FriendEventEntry>();
		Assert.Equal("C", rows.Single().FriendPlayfabID);
		Assert.Equal(FriendEventEntry.EVENT_TYPE.BUDDY_COINS_TO_BE_CLAIMED, rows.Single().EventType);
	}

	[Fact]
	public void CancelledFriendshipIsRemovedOnGotIt()
	{
		string bob = Player("player-2", "Bob");
		Start("player-1");
		PlayFabClientAPI.AddFriend(new AddFriendRequest { FriendPlayFabId = bob }, null, null);
		// Type 8 with a name and no amount is the cancellation event.
		StoreEvents(bob + ";8;", "Bob;");
		Start("player-1");
		var row = Find<FriendsManager>().FriendEventsList_GO.GetComponentInChildren<FriendEventEntry>();
		// This event offers only a "Got it" button, and acknowledging it removes the friend.
		Assert.Equal("Got it", row.Ok_Button_Text.text);
		Assert.False(row.Cancel_Button.gameObject.activeSelf);
		Assert.Contains("Bob</color> canceled your friendship", row.Message_Text.text);
		Run("click " + Event + " OkButtonClicked", "wait 1");
		Assert.Equal("FriendsManager/FriendList_GO\n", Run("show FriendsManager/FriendList_GO"));
	}

	[Fact]
	public void CensorStarStandsForOneCharacter()
	{
		var censor = new Censor(new List<string> { "ass", "fuck**", "shit****" });
		// Matching ignores case and takes whole words only. Each star stands for one more letter,
		// so "fuck**" censors the six-letter "fucker" but not "fuck", "shit****" takes "shithead"
		// but not the nine-letter "shitheads", and "class" keeps its "ass".
		Assert.Equal("*** ****** ******** class fuck shitheads ***!", censor.CensorText("ass fucker shithead class fuck shitheads ASS!"));
	}
}
