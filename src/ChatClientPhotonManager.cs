/*
 * Connects to Photon Chat, sends messages to a general channel and a guild channel, and rebuilds
 * the on-screen message and friend-status lists from what Photon stores. Update must call Service
 * on the client every frame; that call is what delivers the IChatClientListener callbacks below.
 * On connecting, the general channel is subscribed and PlayfabManager is asked about guild
 * membership, while SetupGuildChat takes the guild's shared group data, fills the member-name map
 * and subscribes the guild channel. Messages travel as one string of four semicolon-separated
 * fields: name, PlayFab ID, paragon level and text. The initialized and GuildmembersStatusesLoaded
 * flags are set once per connection and are cleared only by OnDisconnected.
 */
using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon.Chat;
using ExitGames.Client.Photon;
using UnityEngine.UI;
using System.Collections.Generic;
using ExitGames.Client;
using PlayFab.ClientModels;

public class ChatClientPhotonManager : MonoBehaviour, IChatClientListener
{

    /// <summary>
    /// ChangeChatState casts an int to this enum, so 0 selects GLOBAL and 1 selects GUILD.
    /// </summary>
    public enum CHAT_STATE
    {
        GLOBAL,
        GUILD
    }

    private CHAT_STATE chatState;
    public CHAT_STATE ChatState { get { return chatState; } set { chatState = value; } }

    /// <summary>
    /// Activated whenever any message batch arrives.
    /// </summary>
    public GameObject Important_GO;
    

    /// <summary>
    /// Forms the guild channel name "channel_" + ID + "_guild". While it is empty, OnGetMessages
    /// ignores every channel other than the general one.
    /// </summary>
    public string MyGuildGroupID;

    private static ChatClientPhotonManager _instance;
    /// <summary>
    /// On first access the component is looked up in the scene and cached; it stays null if the
    /// scene has none.
    /// </summary>
    public static ChatClientPhotonManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Object.FindObjectOfType<ChatClientPhotonManager>();
            }

            return _instance;
        }
    }


    /// <summary>
    /// Maps a member ID, taken as the part of a "Name_" key after the prefix, to that member's
    /// display name. AddFriends indexes it with every ID in Friends.
    /// </summary>
    public Dictionary<string, string> guildMembersRecords_Name = new Dictionary<string, string>();
    public List<string> Friends = new List<string>();
    /// <summary>
    /// Keyed by friend ID. OnStatusUpdate looks up the reporting user here.
    /// </summary>
    public Dictionary<string, ChatStatus_Entry> Friends_Statuses = new Dictionary<string, ChatStatus_Entry>();

    /// <summary>
    /// Set by SetupGuildChat and cleared by OnDisconnected. While it is false, ChatButtonClicked
    /// reconnects and OnConnected repeats the guild lookup.
    /// </summary>
    private bool initialized;

    public Color Selected_Color;
    public Color DeSelected_Color;

    public Text GuildChatText;
    public Text GeneralChatText;
    public Button GuildChatButton;

    public PlayMakerFSM counter_FSM;

    private bool GuildmembersStatusesLoaded;

    /// <summary>
    /// Takes the int from a UI event. A value other than 0 or 1 still sets the state, but neither
    /// branch runs, so the label colours stay as they were.
    /// </summary>
    public void ChangeChatState(int state)
    {
        chatState = (CHAT_STATE)state;

        if(chatState == CHAT_STATE.GUILD)
        {
            GuildChatText.color = Color.green;
            GeneralChatText.color = Color.white;
        }
        else if(chatState == CHAT_STATE.GLOBAL)
        {
            GuildChatText.color = Color.white;
            GeneralChatText.color = Color.green;
        }
    }

    public InputField Message_Input;

    // Use this for initialization
    void Start()
    {
        ChatState = CHAT_STATE.GLOBAL;


        IList<string> cursewords = new List<string>
        {
           "ass", "asshole", "fuck**", "bitch***", "shit****", "bullshit", "crap", "piss", "dick", "cock", "pussy", "fag", "bastard", "slut", "douche", "darn"
        };


        censor = new Censor(cursewords);

    }

    // Update is called once per frame
    void Update()
    {
        // Until Connect has created a client, there is nothing to service.
        if (this.ChatClientPhoton != null)
        {
            ChatClientPhoton.Service();
        }
    }

    public void AddFriends()
    {
        // The list is built once a connection. OnDisconnected clears GuildmembersStatusesLoaded, so
        // the next connection's client gets the friends again.
        if (!GuildmembersStatusesLoaded)
        {
            instance.ChatClientPhoton.AddFriends(Friends.ToArray());
            // The old status rows are cleared and destroyed so the list can be rebuilt from
            // Friends.
            Friends_Statuses.Clear();

            foreach (Transform child in StatusBox.transform)
            {
                Destroy(child.gameObject);
            }

            foreach (var friend in Friends)
            {
                GameObject newEntry = Instantiate(ChatStatusEntryPrebaf);
                ChatStatus_Entry entryscript = newEntry.GetComponent<ChatStatus_Entry>();
                // A friend ID that is not in guildMembersRecords_Name throws here, so the name map
                // must be filled first.
                entryscript.PlayerName.text = '[' + guildMembersRecords_Name[friend] + ']';
                entryscript.SetStatus(ChatStatus_Entry.CHAT_STATUS.OFFLINE);
                newEntry.transform.SetParent(StatusBox.transform);
                // SetParent keeps the world scale by default, which can change the local scale
                // under a UI parent, so the scale is reset to 1.
                newEntry.transform.localScale = new Vector3(1, 1, 1);

                // Dictionary.Add throws if Friends holds the same ID twice.
                Friends_Statuses.Add(friend, entryscript);
            }

            GuildmembersStatusesLoaded = true;
        }
    }


    #region Photon_Parameters

    public ChatClient ChatClientPhoton;
    public string PhotonAppID;

    public GameObject ChatBox;
    public GameObject GuildBox;
    public GameObject StatusBox;
    public GameObject ChatEntryPrebaf;
    public GameObject ChatStatusEntryPrebaf;
    public GameObject ChatStatusEntryPrebaf_Guild;

    #endregion

    #region GUI_Things

    private Censor censor;

    #region UI_Events

    public void MessageEntered()
    {
        SendPhotonMessage(Message_Input.text);
    }

    #endregion

    public void SendPhotonMessage(string message)
    {

        // Empty input is ignored, and the input field is left untouched.
        if (message != string.Empty)
        {
            if(!PlayerManager.instance.IsCardLordStatusActive)
            {
                counter_FSM.SendEvent("MessageSent");
            }
            

            // Semicolons separate the payload fields, so they are stripped from the text:
            // "hi;there" is sent as "hithere".
            message = System.Text.RegularExpressions.Regex.Replace(message, ";", string.Empty);
            message = censor.CensorText(message);


            if (ChatState == CHAT_STATE.GLOBAL)
            {
                // Example payload: "Bob;ABC123;2;hello". OnGetMessages splits this back into four
                // fields.
                ChatClientPhoton.PublishMessage("channel_general", PlayerManager.instance.Name + ";" + PlayfabManager.instance.PlayfabID + ";" + PlayerManager.instance.ParagonLevel + ";" + message);
            }
            else if (ChatState == CHAT_STATE.GUILD)
            {
                ChatClientPhoton.PublishMessage("channel_" + MyGuildGroupID + "_guild", PlayerManager.instance.Name + ";" + PlayfabManager.instance.PlayfabID + ";" + PlayerManager.instance.ParagonLevel + ";" + message);
            }
            
            // The input is cleared only after a non-empty message has been published.
            Message_Input.text = string.Empty;

        }

    }

    #endregion


    #region Connecting

    /// <summary>
    /// initialized becomes true only in SetupGuildChat, so a click before then calls Connect again
    /// and replaces the client.
    /// </summary>
    public void ChatButtonClicked()
    {
        if (!initialized)
        {
            Connect();
        }
        
        
    }

    /// <summary>
    /// Custom authentication sends the PlayFab ID as both the user ID and the "username" parameter,
    /// together with the PlayFab-issued Photon token.
    /// </summary>
    public void Connect()
    {
        // A new ChatClient replaces any earlier one, which is disconnected, and Update services
        // whichever is current.
        if (ChatClientPhoton != null)
        {
            ChatClientPhoton.Disconnect();
        }
        ChatClientPhoton = new ChatClient(this);


        AuthenticationValues authValues = new AuthenticationValues(PlayfabManager.instance.PlayfabID);
        authValues.AuthType = CustomAuthenticationType.Custom;
        authValues.AddAuthParameter("username", PlayfabManager.instance.PlayfabID);
        authValues.AddAuthParameter("token", PlayfabManager.instance.PhotonAuthToken);
        ChatClientPhoton.AuthValues = authValues;

        // The region is fixed to "US", and "1.0" is the app version passed to Photon.
        ChatClientPhoton.ChatRegion = "US";
        ChatClientPhoton.Connect(PhotonAppID, "1.0", authValues);

    }



    /// <summary>
    /// Only the first call after a connection does any work; later calls are ignored until
    /// OnDisconnected. If not a member, the guild button is hidden and membership is checked again.
    /// Otherwise the name map is rebuilt, for example key "Name_ABC", value "Bob" becomes "ABC" →
    /// "Bob". The guild channel is then subscribed.
    /// </summary>
    public void SetupGuildChat(bool isMember, GetSharedGroupDataResult result)
    {
        if (!initialized)
        {
            initialized = true;

            GuildChatButton.gameObject.SetActive(isMember);

            if (!isMember)
            {
                PlayfabManager.instance.CheckIfIAmMemberOfAnyGuild();
            }
            else
            {
                guildMembersRecords_Name.Clear();
                foreach (var kvp in result.Data)
                {
                    if (kvp.Key.StartsWith("Name_"))
                    {
                        // Strips the five-character "Name_" prefix.
                        var name = kvp.Key.Remove(0, 5);
                        guildMembersRecords_Name.Add(name, kvp.Value.Value);
                    }
                }
                PlayfabManager.instance.AddGuildmatesToChat(MyGuildGroupID + "_guild");

                // Needs a client made by Connect. The 20 asks Photon for up to 20 past messages,
                // which matches the 20-message trim in OnGetMessages.
                ChatClientPhoton.Subscribe(new string[] { "channel_" + MyGuildGroupID + "_guild" }, 20);
            }
        }


    }

    public void SubscribeToGeneralChat()
    {
        ChatClientPhoton.Subscribe(new string[] { "channel_general" }, 20);
        // Publishing Online lets friends see this player through their own status callbacks.
        ChatClientPhoton.SetOnlineStatus(ChatUserStatus.Online);
    }


    #endregion


    #region My_Methods

    public void DebugReturn(DebugLevel level, string message)
    {
        Debug.Log("Photon Debug : " + level.ToString() + "Message: " + message);
    }

    /// <summary>
    /// Resetting both flags makes the next connection redo the guild setup and the friend list.
    /// </summary>
    public void OnDisconnected()
    {
        Debug.Log("Photon : Disconnected!");
        initialized = false;
        GuildmembersStatusesLoaded = false;

    }

    public void OnConnected()
    {
        SubscribeToGeneralChat();

        if (!initialized)
        {
            PlayfabManager.instance.CheckIfIAmMemberOfAnyGuildForChat();
        }

    }

    public void OnChatStateChange(ChatState state)
    {
        Debug.Log("Photon state change : " + state.ToString());
    }

    /// <summary>
    /// The senders and messages arguments are not read. Each call trims the stored channel history
    /// to its newest 20 entries, destroys every row and re-creates one row per valid stored
    /// message. For example, 23 stored messages lose their oldest 3, removed from Senders and
    /// Messages alike so their indexes stay paired. Any channel other than the general one is drawn
    /// as the guild channel.
    /// </summary>
    public void OnGetMessages(string channelName, string[] senders, object[] messages)
    {
        Debug.Log("zprava prisla");
        Important_GO.SetActive(true);

        if (channelName == "channel_general")
        {
            GameObject newEntry;

            ChatChannel channel = this.ChatClientPhoton.PublicChannels["channel_general"];

            if (channel.Messages.Count > 20)
            {
                channel.Senders.RemoveRange(0, channel.Messages.Count - 20);
                channel.Messages.RemoveRange(0, channel.Messages.Count - 20);
            }

            foreach (Transform child in ChatBox.transform)
            {
                Destroy(child.gameObject);
            }

            string dearReceiver = string.Empty;

            for (int i = 0; i < channel.Messages.Count; i++)
            {
                // The payload is split into name, ID, paragon level and text.
                string[] body = channel.Messages[i].ToString().Split(';');


                int paragonLevel;
                // Messages that do not have exactly four fields, whose ID field is not the sender that
                // Photon authenticated, or whose paragon level is not numeric, are skipped.
                if (body.Length == 4 && body[1] == channel.Senders[i] && int.TryParse(body[2], out paragonLevel))
                {
                    newEntry = Instantiate(ChatEntryPrebaf);
                    Chat_Entry entryscript = newEntry.GetComponent<Chat_Entry>();
                    entryscript.Body.text = body[3].ToString();
                    entryscript.PlayerName.text = '[' + body[0].ToString() + ']';
                    entryscript.PlayfabID = body[1];
                    entryscript.ParagonLevel = paragonLevel;
                    entryscript.SetupEntry();
                    newEntry.transform.SetParent(ChatBox.transform);
                    newEntry.transform.localScale = new Vector3(1, 1, 1);

                    // Later messages are moved to the top, so the newest message shows first.
                    newEntry.transform.SetAsFirstSibling();

                }

            }
        }

        else if (MyGuildGroupID != string.Empty)
        {
            GameObject newEntry;

            // Looks up the guild channel by name built from MyGuildGroupID, not by the channelName
            // argument.
            ChatChannel channel = this.ChatClientPhoton.PublicChannels["channel_" + MyGuildGroupID + "_guild"];

            if (channel.Messages.Count > 20)
            {
                channel.Senders.RemoveRange(0, channel.Messages.Count - 20);
                channel.Messages.RemoveRange(0, channel.Messages.Count - 20);
            }
            
            if (channel != null)
            {
                foreach (Transform child in GuildBox.transform)
                {
                    Destroy(child.gameObject);
                }

                string dearReceiver = string.Empty;

                for (int i = 0; i < channel.Messages.Count; i++)
                {
                    string[] body = channel.Messages[i].ToString().Split(';');

                    int paragonLevel;
                    // These are the same four-field, sender and numeric-level checks used for the
                    // general channel.
                    if (body.Length == 4 && body[1] == channel.Senders[i] && int.TryParse(body[2], out paragonLevel))
                    {
                        // The guild prefab must carry a Chat_Entry component, because its fields
                        // are set next.
                        newEntry = Instantiate(ChatStatusEntryPrebaf_Guild);
                        Chat_Entry entryscript = newEntry.GetComponent<Chat_Entry>();
                        entryscript.Body.text = body[3].ToString();
                        entryscript.PlayerName.text = '[' + body[0].ToString() + ']';
                        entryscript.PlayfabID = body[1];
                        entryscript.ParagonLevel = paragonLevel;
                        entryscript.SetupEntry();
                        newEntry.transform.SetParent(GuildBox.transform);
                        newEntry.transform.localScale = new Vector3(1, 1, 1);

                        newEntry.transform.SetAsFirstSibling();
                    }

                }
            }

        }



    }

    public void OnPrivateMessage(string sender, object message, string channelName)
    {
       
    }

    public void OnSubscribed(string[] channels, bool[] results)
    {
        Debug.Log("Photon subscribed : ");

        string subscirbed = string.Empty;

        for (int i = 0; i < channels.Length; i++)
        {
            // Builds a line such as "channel_general=True, " for each channel in the batch.
            subscirbed += channels[i] + '=' + results[i] + ", ";
        }

        Debug.Log(subscirbed);
    }

    public void OnUnsubscribed(string[] channels)
    {
        Debug.Log("Photon OnUnsubscribed");

    }

    /// <summary>
    /// Updates the dot of the friend row keyed by user, so the user must be in Friends_Statuses or
    /// the lookup throws. The value 3 shows ONLINE_PLAYING, and any status not listed changes
    /// nothing.
    /// </summary>
    public void OnStatusUpdate(string user, int status, bool gotMessage, object message)
    {
        Debug.Log("Status change for: " + user + " to: " + status);

        switch (status)
        {
            case ChatUserStatus.Offline:
                Friends_Statuses[user].SetStatus(ChatStatus_Entry.CHAT_STATUS.OFFLINE);
                break;

            case ChatUserStatus.Online:
                Friends_Statuses[user].SetStatus(ChatStatus_Entry.CHAT_STATUS.ONLINE_CHATTING);
                break;

            case 3:
                Friends_Statuses[user].SetStatus(ChatStatus_Entry.CHAT_STATUS.ONLINE_PLAYING);
                break;

            default:
                break;
        }





    }

    #endregion

}
