/*
 * Runs the guild screens: it turns PlayFab leaderboard and shared-group results into UI lists,
 * applies the guild's crusade donation rules, and starts crusade and guild-war battles. Server
 * requests go to PlayfabManager and resource charges go through PlayerManager. Control usually
 * starts in a button handler, goes out as a PlayfabManager request, and comes back through a
 * public fill or load method such as FillGuildMembersLeaderBoard or
 * LoadupVolunteerDeckFromStrings, which rebuilds the view. The crusade level, member records,
 * donation totals and honor live in shared fields, so the guild must be loaded before donating,
 * crusading or warring.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using System.Linq;
using UnityEngine.SceneManagement;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Scene component that other code reaches through the static instance property. Most public Text
/// and GameObject fields are inspector references that the property setters below write into
/// directly.
/// </summary>
public class GuildManager : MonoBehaviour
{

    /// <summary>
    /// Holds the last shared-group result passed to FillGuildMembersLeaderBoard, including calls
    /// that stop early because the guild has no Guild_Crusade record yet.
    /// </summary>
    public GetSharedGroupDataResult result_tmp;
    /// <summary>
    /// Copied from the guildmaster ID whenever IsPlayerMemeberOfAnyGuild reports membership;
    /// TakeLeadershipClicked does not change it.
    /// </summary>
    public string formerGMPlayerID;
    /// <summary>
    /// Changes only when the shared data holds a non-null LeadershipOffered record. When that
    /// record is missing, the value from the previous load stays and still drives the
    /// take-leadership panel.
    /// </summary>
    bool LeadershipOffered;
    /// <summary>
    /// Set the first time ChalllengePlayerClicked runs, so the honor stake is deducted once; later
    /// challenges skip the deduction while it stays true.
    /// </summary>
    public bool GuildWarTry;

    /// <summary>
    /// Stakes of the current guild-war fight, rolled by CalculateHonorRewards. The loss amount can
    /// later be clamped down to the honor the player actually has.
    /// </summary>
    public ObscuredInt Honor_Loss_Amount;
    public ObscuredInt Honor_Win_Amount;
    public Text Honor_Loss_Amount_Text;
    public Text Honor_Win_Amount_Text;

    public Text OponentName_Text;
    public Text OponentLevel_Text;
    public Text OponentParagonLevel_Text;
    public Text OponentCrusade_Text;
    public Text OponentGuildName_Text;

    public Text GuildmemberName_Text_Guildwars;
    public Text GuildmemberParagonLevel_Text_Guildwars;
    public Text GuildmemberLevel_Text_Guildwars;
    public Text GuildmemberCrusade_Text_Guildwars;
    public Text GuildmemberGuildName_Text_Guildwars;

    public GameObject Guildwars_Canvas;


    public Text CrusadeRewardCrusadeReached_Text;

    public List<Text> CrusadeReward_Desc_List = new List<Text>();

    public List<CrusadeLevelButton> CrusadeLevelButtons = new List<CrusadeLevelButton>();

    public Button GuildButtonOnMM;

    /// <summary>
    /// GuildCrusade values at or above this turn on the MaxCrusadeReached marker. SetupCrusade has
    /// settings for 0 through 18 and keeps the earlier values for anything higher.
    /// </summary>
    int MAX_GUILD_CRUSADE_LEVEL = 18;


    public Text GuildMessage_Text;
    public InputField NewGuildMessage_Input;
    public Button EditGuildMessage;

    public InputField NewChatMessage_Input;
    public Text GuildChat_text;

    /// <summary>
    /// AddToGuild_Button is shown only while this is below 10. With its initial value of 10 the
    /// button stays hidden until a smaller member count is assigned.
    /// </summary>
    public int guildMembersCountForGuildmasterOnly = 10;
    public Button Kick_Button;

    /// <summary>
    /// Gold added by AwardCrusade after a won crusade battle.
    /// </summary>
    int Crusade_GoldReward;
    /// <summary>
    /// Reward pool chosen by CrusadeLevelClicked for each listed crusade level.
    /// </summary>
    CardManager.CARD_POOL Crusade_AwardedCards;

    public Text CrusadeLevelNeed_Text;
    public Text CrusadeMapLevelNeed_Text;

    /// <summary>
    /// Raised by StartCrusadeClicked just before the battle starts, so the battle flow can tell a
    /// crusade fight apart.
    /// </summary>
    public bool CrusadeTry;

    /// <summary>
    /// Meat that StartCrusadeClicked charges; CrusadeLevelClicked also checks it before enabling
    /// the start button.
    /// </summary>
    public int CRUSADE_FOOD_PRICE;


    /// <summary>
    /// Amount the guild is credited with for the last donation. It equals the resource spent unless
    /// the paragon bonus in DonateClicked raises it.
    /// </summary>
    public int DonateAmount_For_Playfab;

    /// <summary>
    /// Resource the current crusade asks for. SetupCrusade picks it per guild crusade level, and
    /// DonateClicked and ShowResourceIcons switch on it.
    /// </summary>
    public enum DONATE_TYPE
    {
        FOOD,
        GOLD,
        GEMS,
        DUST,
        TICKET,
    }



    /// <summary>
    /// Shared-group data whose records map a player ID to a guild group value. GuildWarClicked
    /// splits it into own-guild members and opponents after removing the player's own entry.
    /// </summary>
    public GetSharedGroupDataResult GuildConnections_Shared_List;

    /// <summary>
    /// Crusade a member must have reached to count toward the next guild crusade. SetupCrusade sets
    /// it, and FillGuildMembersLeaderBoard compares each CrusadeReached_ record with it.
    /// </summary>
    int CrusaderLevelNeededForNextCrusade;
    int AmountOfGuildMembersNeededForNextCrusade;
    /// <summary>
    /// Recounted from zero on every FillGuildMembersLeaderBoard call.
    /// </summary>
    int AmountOfSuitableGuildMembers;

    public GameObject CrusadeInfoPanel_GO;
    public Text CrusadeInfo_Level_Text;
    public Button StartCrusade_Button;

    public Button LeaveGuild_Button;

    public string GuildName;

    public Button DonateButton_Small_Button;
    public Button DonateButton_Big_Button;

    public GameObject CrusadeDone_GO;
    public GameObject GemIcons;
    public GameObject GoldIcons;
    public GameObject FoodIcons;
    public GameObject DustIcons;
    public GameObject TicketIcons;


    public GameObject MaxCrusadeReached;

    public GameObject TakeLeadership_GO;
    public GameObject OfferLeadership_GO;

    public int DonateTmp;

    int volunteerList_StartPosition;
    /// <summary>
    /// Offset into the volunteer list, paged in steps of 50. Negative values are stored as 0, so
    /// pressing previous on the first page reloads that page: 0 - 50 = -50 is clamped to 0.
    /// </summary>
    public int VolunteerList_StartPosition
    {
        get { return volunteerList_StartPosition; }
        set
        {
            if (value < 0)
            {
                value = 0;
            }
            volunteerList_StartPosition = value;
        }
    }

    public DONATE_TYPE Crusade_DonateType;

    public GameObject StartNewCrusade;

    public Text GuildMembersNumber_Text;
    public Text DonateAmount_Small_Text;
    public Text DonateAmount_Big_Text;

    int donateCurrent;

    /// <summary>
    /// The setter also writes the total with thousands separators, so 1234567 shows as "1,234,567".
    /// </summary>
    public int DonateCurrent
    {
        get { return donateCurrent; }
        set
        {
            donateCurrent = value;
            DonateCurrent_Text.text = donateCurrent.ToString("#,##0");
        }
    }

    public Image Crusade_Progress;
    public Text DonateCurrent_Text;

    int donateMax;
    
    /// <summary>
    /// Like the other setters of this kind, this one refreshes its Text too, so the Text reference
    /// must be assigned before the value is first set.
    /// </summary>
    public int DonateMax
    {
        get { return donateMax; }
        set
        {
            donateMax = value;
            DonateMax_Text.text = donateMax.ToString("#,##0");
        }
    }

    public Text DonateMax_Text;

    public Text GuildCrusade_Text;

    public Text CrusadeMembersNeeds_Text;

    public GameObject MyGuildPanel;
    public GameObject BasicGuildPanel;
    public GameObject GuildScreenCanvas;
    public GameObject MMScreenCanvas;
    public Button AddToGuild_Button;
    public Button CreateGuild_Button;
    public Button GotoMyGuild_Button;



    int crusadeLevel_PlayerLevel_Need;
    /// <summary>
    /// Player level needed for the crusade level last opened in CrusadeLevelClicked;
    /// StartCrusadeClicked checks the same value again.
    /// </summary>
    public int CrusadeLevel_PlayerLevel_Need
    {
        set { crusadeLevel_PlayerLevel_Need = value; }
        get { return crusadeLevel_PlayerLevel_Need; }
    }

    int crusadeLevel_MapLevel_Need;
    public int CrusadeLevel_MapLevel_Need
    {
        set { crusadeLevel_MapLevel_Need = value; }
        get { return crusadeLevel_MapLevel_Need; }
    }


    int myActualDonationAmountToGuild;

    /// <summary>
    /// Setting this clamps DonateSmallAmount and DonateBigAmount to what the player may still give.
    /// SetupCrusade therefore has to set the level's amounts first, or it would overwrite the
    /// clamp.
    /// </summary>
    public int MyActualDonationAmountToGuild
    {
        get { return myActualDonationAmountToGuild; }
        set
        {
            myActualDonationAmountToGuild = value;
            RecalculatePossibleDonations();
        }
    }


    int donateMaxForOnePlayer;

    /// <summary>
    /// Cap on one member's total donation for the current crusade level.
    /// </summary>
    public int DonateMaxForOnePlayer
    {
        get { return donateMaxForOnePlayer; }
        set { donateMaxForOnePlayer = value; }
    }

    public Text ChooseVolunteers_Text;
    public Text Newcomer_Text;

    public Text Volunteer_Info_Text;
    public Button Volunteer_Button;
    public Button Revoke_Button;


    public GameObject VolunteerInfo;
    public GameObject GuildMemberInfo;
    public Text Volunteer_CrusadeReached_Text;
    public Text Volunteer_Name_Text;
    public Text Volunteer_Level_Text;
    public string Volunteer_PlayerID;

    /// <summary>
    /// Backing field for the lazy instance lookup below.
    /// </summary>
    private static GuildManager _instance;

    ObscuredInt honorTemp = 0;

    /// <summary>
    /// Player's honor inside the guild. It is loaded from the player's Honor_ record and changed by
    /// guild-war challenges, wins and fleeing, and each of those changes is followed by
    /// SaveMyHonor.
    /// </summary>
    public int HonorTemp
    {
        get { return honorTemp; }
        set { honorTemp = value; }
    }



    int donateSmallAmount;

    public int DonateSmallAmount
    {
        get { return donateSmallAmount; }
        set
        {
            donateSmallAmount = value;
            DonateAmount_Small_Text.text = donateSmallAmount.ToString("#,##0");
        }
    }


    int donateBigAmount;

    public int DonateBigAmount
    {
        get { return donateBigAmount; }
        set
        {
            donateBigAmount = value;
            DonateAmount_Big_Text.text = donateBigAmount.ToString("#,##0");
        }
    }


    /// <summary>
    /// Per-member records parsed from the guild shared group, each keyed by the PlayFab ID that
    /// follows the record's prefix. Donate and Honor hold integers. CrusadeReached keeps the raw
    /// string for display and is parsed only for the qualifying count.
    /// </summary>
    Dictionary<string, int> guildMembersRecords_Donate = new Dictionary<string, int>();
    public Dictionary<string, string> guildMembersRecords_Name = new Dictionary<string, string>();
    Dictionary<string, int> guildMembersRecords_Honor = new Dictionary<string, int>();
    Dictionary<string, string> guildMembersRecords_CrusadeReached = new Dictionary<string, string>();

    int guildCrusade;

    /// <summary>
    /// Stored zero-based but shown one-based, so a value of 0 reads "Crusade 1".
    /// </summary>
    public int GuildCrusade
    {
        get { return guildCrusade; }
        set
        {
            guildCrusade = value;
            GuildCrusade_Text.text = "Crusade " + (guildCrusade + 1);
        }
    }

    string guildChat_NewMessage;

    public string GuildChat_NewMessage
    {
        get { return guildChat_NewMessage; }
        set { guildChat_NewMessage = value; }
    }


    string guildChat_OldChat;

    /// <summary>
    /// Setting the old chat replaces the whole chat Text with it.
    /// </summary>
    public string GuildChat_OldChat
    {
        get { return guildChat_OldChat; }
        set
        {
            guildChat_OldChat = value;
            GuildChat_text.text = guildChat_OldChat;
        }
    }

    int createGuildPrice;

    public int CreateGuildPrice
    {
        get { return createGuildPrice; }
        set
        {
            createGuildPrice = value;
            CreateGuildPrice_text.text = createGuildPrice.ToString();
        }
    }

    int guildChatMessagePrice;

    /// <summary>
    /// The price only appears in the input hint here; SaveNewGuildChatMessage charges nothing
    /// itself.
    /// </summary>
    public int GuildChatMessagePrice
    {
        get { return guildChatMessagePrice; }
        set
        {
            guildChatMessagePrice = value;
            GuildChatMessagePrice_text.text = "Type message here ( message cost is " + guildChatMessagePrice.ToString() + " gold)";
        }
    }


    public Text CreateGuildPrice_text;
    public Text GuildChatMessagePrice_text;
    public string GuildMember_Selected_PlayerID;
    public Text GuildMember_Selected_Level_Text;
    public Text GuildMember_Selected_Name_Text;



    /// <summary>
    /// Card IDs of the volunteer currently shown, parsed from volunteer_Deck_string.
    /// </summary>
    public List<int> VolunteerDeck = new List<int>();
    public List<int> GuildMemberDeck = new List<int>();
    // UI objects
    public GameObject Guild_RankingEntry;
    public RectTransform Guild_UI_Content;
    public GameObject Volunteer_RankingEntry;
    public RectTransform Volunteer_UI_Content;
    public GameObject GuildMember_RankingEntry;
    public RectTransform GuildMember_UI_Content;

    /// <summary>
    /// Fixed pools of card views. A deck is shown by filling and activating the first N views in
    /// order, so a deck cannot hold more cards than its pool has views.
    /// </summary>
    public List<Card> VolunteerCards_UI = new List<Card>();
    public List<Card> GuildMemberCards_UI = new List<Card>();
    /// <summary>
    /// Reading builds a string from VolunteerDeck with each ID followed by ";", so [3, 7] gives
    /// "3;7;". Writing only stores the raw string that LoadupVolunteerDeckFromStrings parses later.
    /// The getter shows a written value only after it has been loaded into the list.
    /// </summary>
    public string Volunteer_Deck_string
    {
        get
        {
            string outputString = string.Empty;
            foreach (int number in VolunteerDeck)
            {
                outputString += number.ToString() + ";";
            }
            return outputString;
        }
        set { volunteer_Deck_string = value; }
    }

    /// <summary>
    /// Same layout as Volunteer_Deck_string, for the selected guild member's deck.
    /// </summary>
    public string GuildMember_Deck_string
    {
        get
        {
            string outputString = string.Empty;
            foreach (int number in GuildMemberDeck)
            {
                outputString += number.ToString() + ";";
            }
            return outputString;
        }
        set { guildMember_Deck_string = value; }
    }


    string myGuildGroupID;
    /// <summary>
    /// Stores the guildmaster's player ID and returns it with "_guild" appended, which is the
    /// shared-group ID used for guild requests. Code that reads the field myGuildGroupID directly
    /// gets the ID without the suffix.
    /// </summary>
    public string MyGuildGroupID
    {
        get { return myGuildGroupID + "_guild"; }
        set { myGuildGroupID = value; }
    }

    private bool isMemberOfGuild;

    public bool IsMemberOfGuild
    {
        get { return isMemberOfGuild; }
        set { isMemberOfGuild = value; }
    }


    private bool isVolunteer;

    public bool IsVolunteer
    {
        get { return isVolunteer; }
        set { isVolunteer = value; }
    }


    string volunteer_Deck_string;
    string guildMember_Deck_string;


    /// <summary>
    /// Finds the scene's GuildManager the first time it is needed and caches it. If none exists the
    /// result is null, and the search runs again on the next access.
    /// </summary>
    public static GuildManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<GuildManager>();
            }

            return _instance;
        }
    }

    // Guildwars stuff
    string oponentGuildMaster_Name;
    public string OponentGuildMaster_Name
    {
        get { return oponentGuildMaster_Name; }
        set { oponentGuildMaster_Name = value; }
    }

    string oponent_Name;
    public string Oponent_Name
    {
        get { return oponent_Name; }
        set { oponent_Name = value; }
    }

    int oponent_Level;
    public int Oponent_Level
    {
        get { return oponent_Level; }
        set { oponent_Level = value; }
    }

    public List<Card> OponentCards_UI_Guildwars = new List<Card>();
    public List<Card> GuildmemberCards_UI_Guildwars = new List<Card>();

    public List<int> OponentDeck = new List<int>();
    public List<int> GuildmemberDeck_Guildwars = new List<int>();


    /// <summary>
    /// Same layout as Volunteer_Deck_string: the getter builds a string from OponentDeck, and the
    /// setter stores the raw string that LoadupGuildwarsDecksFromStrings parses.
    /// </summary>
    string oponent_Deck_string;
    public string Oponent_Deck_string
    {
        get
        {
            string outputString = string.Empty;
            foreach (int number in OponentDeck)
            {
                outputString += number.ToString() + ";";
            }
            return outputString;
        }
        set { oponent_Deck_string = value; }
    }

    string guildmemberDeck_Guildwars_string;
    /// <summary>
    /// Same pattern for the own member's guild-war deck.
    /// </summary>
    public string GuildmemberDeck_Guildwars_string
    {
        get
        {
            string outputString = string.Empty;
            foreach (int number in GuildmemberDeck_Guildwars)
            {
                outputString += number.ToString() + ";";
            }
            return outputString;
        }
        set { guildmemberDeck_Guildwars_string = value; }
    }


    int guildmember_Level_Guildwars;


    /// <summary>
    /// Hides the create and volunteer buttons at once, so the player cannot found a guild or
    /// volunteer a second time while the request is out.
    /// </summary>
    public void VolunteerClicked()
    {
        CreateGuild_Button.gameObject.SetActive(false);
        Volunteer_Button.gameObject.SetActive(false);
        PlayfabManager.instance.AddSelfAsVolunteer();

    }

    public void CreateGuildClicked()
    {
        CreateGuild();
    }

    /// <summary>
    /// Runs only when the player has enough gems and is not already guildmaster. It sets the
    /// guildmaster flag, starts creating the shared group and takes the price, all without waiting
    /// for the request's result.
    /// </summary>
    void CreateGuild()
    {
        if (PlayerManager.instance.Diamonds >= createGuildPrice && !PlayerManager.instance.IsGuildmaster)
        {
            CreateGuild_Button.gameObject.SetActive(false);
            Volunteer_Button.gameObject.SetActive(false);
            PlayerManager.instance.IsGuildmaster = true;
            PlayfabManager.instance.CreateGuildSharedGroup();
            PlayerManager.instance.SubGems(createGuildPrice);
        }

    }

    /// <summary>
    /// The setter clamps the offset to 0 before it is sent, so the request never asks for a
    /// negative start.
    /// </summary>
    public void VoluneerListPrevClicked()
    {
        VolunteerList_StartPosition -= 50;
        PlayfabManager.instance.GetVolunteersSharedGroup(VolunteerList_StartPosition);
    }

    public void VoluneerListNextClicked()
    {
        VolunteerList_StartPosition += 50;
        PlayfabManager.instance.GetVolunteersSharedGroup(VolunteerList_StartPosition);
    }

    /// <summary>
    /// Clears the list, then adds one row per leaderboard entry whose value is not negative. Each
    /// row is labelled with the display name followed by "'s Guild", or with the PlayFab ID when
    /// there is no display name, and shows the value as honor.
    /// </summary>
    public void FillGuildsLeaderBoard(GetLeaderboardResult result)
    {
        foreach (Transform child in Guild_UI_Content.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
        int rank = 0;
        foreach (var eachEntry in result.Leaderboard)
        {
            rank++;
            if (eachEntry.StatValue >= 0)
            {
                GameObject go = Instantiate(Guild_RankingEntry) as GameObject;
                go.transform.SetParent(Guild_UI_Content.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);

                Guild_Ranking_Entry ref_RankingEntry = go.GetComponent<Guild_Ranking_Entry>();

                if (eachEntry.DisplayName != null)
                {
                    ref_RankingEntry.Name.text = eachEntry.DisplayName + "'s Guild";
                }
                else
                {
                    ref_RankingEntry.Name.text = eachEntry.PlayFabId + "'s Guild";
                }

                ref_RankingEntry.Honor.text = eachEntry.StatValue.ToString();
            }
        }
    }


    /// <summary>
    /// Only entries with a value above zero become rows. The value is passed as the player's level,
    /// and name and ID are copied only when present before Setup builds the row.
    /// </summary>
    public void FillVolunteerLeaderBoard(GetLeaderboardResult result)
    {
        foreach (Transform child in Volunteer_UI_Content.transform)
        {
            GameObject.Destroy(child.gameObject);
        }
        foreach (var eachEntry in result.Leaderboard)
        {
            if (eachEntry.StatValue > 0)
            {
                GameObject go = Instantiate(Volunteer_RankingEntry) as GameObject;
                go.transform.SetParent(Volunteer_UI_Content.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);

                Volunteer_Ranking_Entry ref_RankingEntry = go.GetComponent<Volunteer_Ranking_Entry>();

                if (eachEntry.DisplayName != null)
                {
                    ref_RankingEntry.PlayerName = eachEntry.DisplayName;
                }
                if (eachEntry.PlayFabId != null)
                {
                    ref_RankingEntry.PlayerID = eachEntry.PlayFabId;
                }

                ref_RankingEntry.PlayerLevel = eachEntry.StatValue.ToString();
                ref_RankingEntry.Setup();
            }

        }

    }

    /// <summary>
    /// Main refresh of the own-guild panel. If the group has no Guild_Crusade record, a guildmaster
    /// writes it and nothing is drawn. Otherwise it reads the name, message, leadership offer and
    /// chat, then applies the level's crusade rules. Next it parses the member records, lists
    /// members by donation, totals donations and honor, and sets the donate and next-crusade
    /// controls.
    /// </summary>
    public void FillGuildMembersLeaderBoard(GetSharedGroupDataResult result)
    {
        result_tmp = result;
        if (!result.Data.ContainsKey("Guild_Crusade"))
        {
            if (PlayerManager.instance.IsGuildmaster)
            {
                PlayfabManager.instance.SaveGuildCrusadeLevelToSharedLeaderboards();
            }
        }
        else
        {
            foreach (Transform child in GuildMember_UI_Content.transform)
            {
                GameObject.Destroy(child.gameObject);
            }
            guildMembersRecords_Donate.Clear();
            guildMembersRecords_Name.Clear();
            guildMembersRecords_Honor.Clear();
            guildMembersRecords_CrusadeReached.Clear();

            // Guild_Crusade and Guild_Name are read without a check, so Guild_Name must exist
            // whenever Guild_Crusade does.
            GuildCrusade = int.Parse(result.Data["Guild_Crusade"].Value);
            GuildName = result.Data["Guild_Name"].Value;

            if (result.Data.ContainsKey("Guild_Message"))
            {
                GuildMessage_Text.text = result.Data["Guild_Message"].Value;
            }

            if (result.Data.ContainsKey("LeadershipOffered") && (result.Data["LeadershipOffered"].Value != null))
            {
                if (result.Data["LeadershipOffered"].Value == "1")
                {
                    LeadershipOffered = true;
                }
                else
                {
                    LeadershipOffered = false;
                }
            }

            TakeLeadership_GO.SetActive(LeadershipOffered);
            if (LeadershipOffered)
            {
                OfferLeadership_GO.SetActive(false);
            }


            if (result.Data.ContainsKey("Guild_Chat") && (result.Data["Guild_Chat"].Value != null))
            {
                GuildChat_OldChat = result.Data["Guild_Chat"].Value;
            }

            // Must run before the record loop, which compares each CrusadeReached_ value with the
            // threshold set here. It must also run before MyActualDonationAmountToGuild is set,
            // because that setter's recalculation clamps the amounts set here.
            SetupCrusade();

            AmountOfSuitableGuildMembers = 0;

            // Each record key is a prefix plus a player ID, and Remove(0, n) drops exactly the
            // prefix length: "Honor_abc" loses 6 characters and leaves "abc". A duplicate ID under
            // one prefix would make Add throw.
            foreach (KeyValuePair<string, PlayFab.ClientModels.SharedGroupDataRecord> eachRecord in result.Data)
            {
                if (eachRecord.Key.StartsWith("Donate_"))
                {
                    string record_Key_playerID = eachRecord.Key.Remove(0, 7); //remove Donate_ prefix from string
                    guildMembersRecords_Donate.Add(record_Key_playerID, int.Parse(eachRecord.Value.Value));
                }
                if (eachRecord.Key.StartsWith("CrusadeReached_"))
                {
                    string record_Key_playerID = eachRecord.Key.Remove(0, 15); //remove CrusadeReached_ prefix from string
                    guildMembersRecords_CrusadeReached.Add(record_Key_playerID, (eachRecord.Value.Value));
                    // Counts members whose reached crusade meets the threshold. With a threshold
                    // of 2, the values "1", "2" and "5" add 2.
                    if (int.Parse(eachRecord.Value.Value) >= (CrusaderLevelNeededForNextCrusade))
                    {
                        AmountOfSuitableGuildMembers++;
                    }
                }
                if (eachRecord.Key.StartsWith("Name_"))
                {
                    string record_Key_playerID = eachRecord.Key.Remove(0, 5); //remove Name_ prefix from string
                    guildMembersRecords_Name.Add(record_Key_playerID, eachRecord.Value.Value);
                }
                if (eachRecord.Key.StartsWith("Honor_"))
                {
                    string record_Key_playerID = eachRecord.Key.Remove(0, 6); //remove Honor_ prefix from string
                    guildMembersRecords_Honor.Add(record_Key_playerID, int.Parse(eachRecord.Value.Value));
                }

            }

            // The player's own Donate_ record is read without a check, so it must exist in the
            // group.
            MyActualDonationAmountToGuild = guildMembersRecords_Donate[PlayfabManager.instance.PlayfabID];
            

            // A member without an Honor_ record starts at 0, and that value is written back right
            // away.
            if (!guildMembersRecords_Honor.ContainsKey(PlayfabManager.instance.PlayfabID))
            {
                HonorTemp = 0;
                PlayfabManager.instance.SaveMyHonor(MyGuildGroupID);
            }
            else
            {
                HonorTemp = guildMembersRecords_Honor[PlayfabManager.instance.PlayfabID];
            }

            // The comparison takes its arguments in swapped order, which puts the highest donation
            // first: 500, 1200 and 0 become 1200, 500 and 0. Only IDs with a Donate_ record get
            // rows, and each of those IDs also needs Name_ and CrusadeReached_ records.
            List<KeyValuePair<string, int>> list = guildMembersRecords_Donate.ToList();
            list.Sort((KeyValuePair<string, int> firstPair, KeyValuePair<string, int> nextPair)
            =>
            {
                return nextPair.Value.CompareTo(firstPair.Value);
            }
            );

            foreach (KeyValuePair<string, int> eachRecord in list)
            {
                GameObject go = Instantiate(GuildMember_RankingEntry) as GameObject;
                go.transform.SetParent(GuildMember_UI_Content.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);

                GuildMember_Ranking_Entry ref_RankingEntry = go.GetComponent<GuildMember_Ranking_Entry>();

                ref_RankingEntry.Name.text = guildMembersRecords_Name[eachRecord.Key];
                ref_RankingEntry.CrusadeReached.text = guildMembersRecords_CrusadeReached[eachRecord.Key];
                ref_RankingEntry.Donate.text = eachRecord.Value.ToString("#,##0");
                ref_RankingEntry.PlayerID = eachRecord.Key;
                if (!guildMembersRecords_Honor.ContainsKey(eachRecord.Key))
                {
                    ref_RankingEntry.Honor.text = "0";
                }
                else
                {
                    ref_RankingEntry.Honor.text = guildMembersRecords_Honor[eachRecord.Key].ToString();
                }

            }

            // Starting at 0 and adding through the property redraws the total text on each step,
            // ending on the sum of all Donate_ records.
            DonateCurrent = 0;
            foreach (KeyValuePair<string, int> value in guildMembersRecords_Donate)
            {
                DonateCurrent += value.Value;
            }

            int GuildHonor = 0;
            foreach (KeyValuePair<string, int> value in guildMembersRecords_Honor)
            {
                GuildHonor += value.Value;
            }
            // Only the guildmaster posts the honor sum to the guild leaderboard, so that value
            // changes only when the guildmaster loads this panel.
            if (PlayerManager.instance.IsGuildmaster)
            {
                PlayfabManager.instance.SaveGuildHonorToLeaderboards(GuildHonor);
            }

            // The member limit in the label is fixed at 10; the current count comes from the
            // group's member list.
            GuildMembersNumber_Text.text = GuildName + " (" + result.Members.Count + "/10)";
            CrusadeMembersNeeds_Text.text = "At least " + AmountOfGuildMembersNeededForNextCrusade +
                                                    " (we have " +
                                                    AmountOfSuitableGuildMembers +
                                                    ") guild members must complete crusade " + CrusaderLevelNeededForNextCrusade;
            // Share of the goal shown on the progress bar: 1250 donated of 2500 gives 0.5.
            float fillAmount = ((float)DonateCurrent / (float)DonateMax);
            Debug.Log("fillAmount : " + fillAmount);
            Crusade_Progress.fillAmount = fillAmount;

            if (GuildCrusade >= MAX_GUILD_CRUSADE_LEVEL)
            {
                MaxCrusadeReached.SetActive(true);
            }
            StartNewCrusade.SetActive(false);
            CrusadeDone_GO.SetActive(false);
            // Next-crusade controls appear only when enough members qualify and the pool is full:
            // the guildmaster gets the start button, everyone else a done marker. Both are hidden
            // first, so a state from an earlier load cannot linger.
            if (AmountOfSuitableGuildMembers >= AmountOfGuildMembersNeededForNextCrusade)
            {

                if (PlayerManager.instance.IsGuildmaster)
                {
                    StartNewCrusade.SetActive(DonateCurrent >= DonateMax);
                }
                else
                {
                    CrusadeDone_GO.SetActive(DonateCurrent >= DonateMax);
                }
            }

            // Donating stays possible only while both the guild pool and the player's own cap have
            // room. With a cap of 1250 and 1250 already given, both buttons are off even though
            // the pool is not full.
            DonateButton_Small_Button.interactable = ((DonateCurrent < DonateMax) && (MyActualDonationAmountToGuild < DonateMaxForOnePlayer));
            DonateButton_Big_Button.interactable = ((DonateCurrent < DonateMax) && (MyActualDonationAmountToGuild < DonateMaxForOnePlayer));
            NewGuildMessage_Input.gameObject.SetActive(false);

            RefreshCrusadeLevelButtonsAvailability();


            MyGuildPanel.SetActive(true);
            BasicGuildPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the rules of the guild's current crusade: the qualifying crusade, the members needed,
    /// the pool goal, the per-player cap, both button amounts and the resource type. Setting
    /// DonateMax and the amounts also refreshes their texts. At level 0 the goal is 2500, the cap
    /// 2500 / 2 = 1250, small 25 and big 75, all paid in food. Values outside 0 to 18 change
    /// nothing, so the previous rules stay.
    /// </summary>
    public void SetupCrusade()
    {
        switch (GuildCrusade)
        {
            case 0:
                CrusaderLevelNeededForNextCrusade = 0;
                AmountOfGuildMembersNeededForNextCrusade = 3;
                DonateMax = 2500;
                DonateMaxForOnePlayer = DonateMax / 2;
                DonateSmallAmount = 10 * 2 + 5;
                DonateBigAmount = 30 * 2 + 15;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;

            case 1:
                CrusaderLevelNeededForNextCrusade = 1;
                AmountOfGuildMembersNeededForNextCrusade = 5;
                DonateMax = 8000000;
                DonateMaxForOnePlayer = 3000000;
                DonateSmallAmount = 20000 * 2 + 10000;
                DonateBigAmount = 100000 * 2 + 50000;
                Crusade_DonateType = DONATE_TYPE.GOLD;
                ShowResourceIcons(Crusade_DonateType);
                break;

            case 2:
                CrusaderLevelNeededForNextCrusade = 2;
                AmountOfGuildMembersNeededForNextCrusade = 6;
                DonateMax = 10000;
                // Float division is truncated back to an int: 10000 / 2.5 gives a cap of 4000.
                DonateMaxForOnePlayer = (int)(DonateMax / 2.5f);
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;

            case 3:
                CrusaderLevelNeededForNextCrusade = 2;
                AmountOfGuildMembersNeededForNextCrusade = 8;
                DonateMax = 250;
                DonateMaxForOnePlayer = 125;
                DonateSmallAmount = 2;
                DonateBigAmount = 2 * 2 + 1;
                Crusade_DonateType = DONATE_TYPE.TICKET;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 4:
                CrusaderLevelNeededForNextCrusade = 4;
                AmountOfGuildMembersNeededForNextCrusade = 5;
                DonateMax = 15000;
                DonateMaxForOnePlayer = DonateMax / 3;
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 5:
                CrusaderLevelNeededForNextCrusade = 5;
                AmountOfGuildMembersNeededForNextCrusade = 6;
                DonateMax = 100000;
                DonateMaxForOnePlayer = 30000;
                DonateSmallAmount = 400 * 2 + 200;
                DonateBigAmount = 1200 * 2 + 600;
                Crusade_DonateType = DONATE_TYPE.DUST;
                ShowResourceIcons(Crusade_DonateType);
                break;

            case 6:
                CrusaderLevelNeededForNextCrusade = 6;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 25000;
                // 25000 / 3.125 gives 8000 after the cast.
                DonateMaxForOnePlayer = (int)(DonateMax / 3.125f);
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 7:
                CrusaderLevelNeededForNextCrusade = 7;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 40000000;
                DonateMaxForOnePlayer = DonateMax / 5;
                DonateSmallAmount = 40000 * 2 + 20000;
                DonateBigAmount = 200000 * 2 + 100000;
                Crusade_DonateType = DONATE_TYPE.GOLD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 8:
                CrusaderLevelNeededForNextCrusade = 8;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 1250000;
                DonateMaxForOnePlayer = (int)(DonateMax / 3.125f);
                DonateSmallAmount = 2000 * 2 + 1000;
                DonateBigAmount = 10000 * 2 + 5000;
                Crusade_DonateType = DONATE_TYPE.DUST;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 9:
                CrusaderLevelNeededForNextCrusade = 9;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 35000;
                DonateMaxForOnePlayer = 9000;
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 10:
                CrusaderLevelNeededForNextCrusade = 10;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 15000;
                DonateMaxForOnePlayer = 4000;
                DonateSmallAmount = 50;
                DonateBigAmount = 200;
                Crusade_DonateType = DONATE_TYPE.GEMS;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 11:
                CrusaderLevelNeededForNextCrusade = 11;
                AmountOfGuildMembersNeededForNextCrusade = 7;
                DonateMax = 2500;
                DonateMaxForOnePlayer = 800;
                DonateSmallAmount = 10;
                DonateBigAmount = 50;
                Crusade_DonateType = DONATE_TYPE.TICKET;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 12:
                CrusaderLevelNeededForNextCrusade = 12;
                AmountOfGuildMembersNeededForNextCrusade = 6;
                DonateMax = 40000;
                DonateMaxForOnePlayer = 10000;
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 13:
                CrusaderLevelNeededForNextCrusade = 13;
                AmountOfGuildMembersNeededForNextCrusade = 6;
                DonateMax = 70000000;
                DonateMaxForOnePlayer = 20000000;
                DonateSmallAmount = 250000;
                DonateBigAmount = 1000000;
                Crusade_DonateType = DONATE_TYPE.GOLD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 14:
                CrusaderLevelNeededForNextCrusade = 14;
                AmountOfGuildMembersNeededForNextCrusade = 5;
                DonateMax = 2500000;
                DonateMaxForOnePlayer = 800000;
                DonateSmallAmount = 10000;
                DonateBigAmount = 50000;
                Crusade_DonateType = DONATE_TYPE.DUST;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 15:
                CrusaderLevelNeededForNextCrusade = 15;
                AmountOfGuildMembersNeededForNextCrusade = 6;
                DonateMax = 4000;
                DonateMaxForOnePlayer = DonateMax / 4;
                DonateSmallAmount = 10;
                DonateBigAmount = 80;
                Crusade_DonateType = DONATE_TYPE.TICKET;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 16:
                CrusaderLevelNeededForNextCrusade = 16;
                AmountOfGuildMembersNeededForNextCrusade = 5;
                DonateMax = 30000;
                DonateMaxForOnePlayer = DonateMax / 3;
                DonateSmallAmount = 75;
                DonateBigAmount = 400;
                Crusade_DonateType = DONATE_TYPE.GEMS;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 17:
                CrusaderLevelNeededForNextCrusade = 17;
                AmountOfGuildMembersNeededForNextCrusade = 5;
                DonateMax = 60000;
                // At this level one player may fill the whole goal alone.
                DonateMaxForOnePlayer = DonateMax;
                DonateSmallAmount = 16 * 2 + 8;
                DonateBigAmount = 40 * 2 + 20;
                Crusade_DonateType = DONATE_TYPE.FOOD;
                ShowResourceIcons(Crusade_DonateType);
                break;
            case 18:
                CrusaderLevelNeededForNextCrusade = 18;
                AmountOfGuildMembersNeededForNextCrusade = 11;
                DonateMax = 100000000;
                DonateMaxForOnePlayer = 20000000;
                DonateSmallAmount = 250000;
                DonateBigAmount = 2000000;
                Crusade_DonateType = DONATE_TYPE.GOLD;
                ShowResourceIcons(Crusade_DonateType);
                break;

            default:
                break;
        }




    }


    /// <summary>
    /// Hides all five icon groups, then shows only the one for the given type, so exactly one set
    /// is visible after any listed type.
    /// </summary>
    void ShowResourceIcons(DONATE_TYPE whichOneToshow)
    {
        GemIcons.SetActive(false);
        GoldIcons.SetActive(false);
        DustIcons.SetActive(false);
        TicketIcons.SetActive(false);
        FoodIcons.SetActive(false);

        switch (whichOneToshow)
        {
            case DONATE_TYPE.FOOD:
                FoodIcons.SetActive(true);
                break;
            case DONATE_TYPE.GEMS:
                GemIcons.SetActive(true);
                break;
            case DONATE_TYPE.DUST:
                DustIcons.SetActive(true);
                break;
            case DONATE_TYPE.GOLD:
                GoldIcons.SetActive(true);
                break;
            case DONATE_TYPE.TICKET:
                TicketIcons.SetActive(true);
                break;
            default:
                break;
        }

    }


    /// <summary>
    /// Clamps both donate amounts to what the player may still give at this level. With a cap of
    /// 1250 and 1200 given, 50 remains, so a big amount of 75 drops to 50 while a small amount of
    /// 25 stays. Once the cap is reached the remainder is zero or negative and both amounts take
    /// it; FillGuildMembersLeaderBoard disables the buttons then.
    /// </summary>
    void RecalculatePossibleDonations()
    {
        int remainingDonatesNeeded = DonateMaxForOnePlayer - MyActualDonationAmountToGuild;
        if (DonateBigAmount > remainingDonatesNeeded)
        {
            DonateBigAmount = remainingDonatesNeeded;
        }
        if (DonateSmallAmount > remainingDonatesNeeded)
        {
            DonateSmallAmount = remainingDonatesNeeded;
        }
    }



    /// <summary>
    /// Button ID 0 picks the small amount and any other ID the big one. The player pays the base
    /// amount in the crusade's resource. From crusade 14 on, the credited DonateAmount_For_Playfab
    /// gets 20 percent more per paragon level: 40 meat at paragon level 5 pays 40 and credits 40 *
    /// 2 = 80. Without enough of the resource nothing happens.
    /// </summary>
    public void DonateClicked(int donateButtonID)
    {
        // Players above level 70 are shown an ad through the ad manager before donating.
        if (PlayerManager.instance.Level > 70)
        {
            ChartboostAdManager.ShowAd();
        }
        int donateTmp;
        if (donateButtonID == 0)
        {
            donateTmp = DonateSmallAmount;
        }
        else
        {
            donateTmp = DonateBigAmount;
        }
        DonateAmount_For_Playfab = donateTmp;
        if (PlayerManager.instance.CrusadeReached >= 14)
        {
            DonateAmount_For_Playfab = (int)(DonateAmount_For_Playfab * (PlayerManager.instance.ParagonLevel * 0.2f + 1));
        }
        Debug.Log("donateTmp: " + donateTmp + " / " + DonateAmount_For_Playfab);
        switch (Crusade_DonateType)
        {
            case DONATE_TYPE.FOOD:
                if (PlayerManager.instance.Meat >= donateTmp)
                {
                    // Both buttons are disabled before the request, so a second click cannot spend
                    // the resource again; FillGuildMembersLeaderBoard sets them again on the next
                    // load.
                    DonateButton_Small_Button.interactable = false;
                    DonateButton_Big_Button.interactable = false;
                    PlayerManager.instance.SubMeat(donateTmp);
                    PlayfabManager.instance.DonateToMyGuild(MyGuildGroupID);
                }
                break;
            case DONATE_TYPE.GEMS:
                if (PlayerManager.instance.Diamonds >= donateTmp)
                {
                    DonateButton_Small_Button.interactable = false;
                    DonateButton_Big_Button.interactable = false;
                    PlayerManager.instance.SubGems(donateTmp);
                    PlayfabManager.instance.DonateToMyGuild(MyGuildGroupID);
                }
                break;
            case DONATE_TYPE.DUST:
                if (PlayerManager.instance.Dust >= donateTmp)
                {
                    DonateButton_Small_Button.interactable = false;
                    DonateButton_Big_Button.interactable = false;
                    PlayerManager.instance.SubDust(donateTmp);
                    PlayfabManager.instance.DonateToMyGuild(MyGuildGroupID);
                }
                break;
            case DONATE_TYPE.GOLD:
                if (PlayerManager.instance.Gold >= donateTmp)
                {
                    DonateButton_Small_Button.interactable = false;
                    DonateButton_Big_Button.interactable = false;
                    PlayerManager.instance.SubGold(donateTmp);
                    PlayfabManager.instance.DonateToMyGuild(MyGuildGroupID);
                }
                break;
            case DONATE_TYPE.TICKET:
                if (PlayerManager.instance.Ticket >= donateTmp)
                {
                    DonateButton_Small_Button.interactable = false;
                    DonateButton_Big_Button.interactable = false;
                    PlayerManager.instance.SubTicket(donateTmp);
                    PlayfabManager.instance.DonateToMyGuild(MyGuildGroupID);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens the guild screen over the main menu and sends three independent requests: the guild
    /// leaderboard, the volunteer page at the current offset, and the player's own volunteer
    /// status.
    /// </summary>
    public void LoadGuildScreen()
    {
        GuildScreenCanvas.SetActive(true);
        MMScreenCanvas.SetActive(false);
        PlayfabManager.instance.LoadGuildLeaderboard();
        PlayfabManager.instance.GetVolunteersSharedGroup(VolunteerList_StartPosition);
        PlayfabManager.instance.CheckIfIAmVolunteer();
        CrusadeRewardCrusadeReached_Text.text = PlayerManager.instance.CrusadeReached.ToString();
        // Colors the first CrusadeReached reward descriptions green; with 3 reached that is
        // indexes 0, 1 and 2. The list needs at least that many entries, and nothing here turns
        // entries back.
        for (int i = 0; i < PlayerManager.instance.CrusadeReached; i++)
        {
            CrusadeReward_Desc_List[i].color = Color.green;
        }
    }

    /// <summary>
    /// Stores the ID and name now; the deck appears once the reply to GetVolunteerDeck leads to
    /// LoadupVolunteerDeckFromStrings.
    /// </summary>
    public void VolunteerSelected(string PlayerID, string PlayerName)
    {
        Volunteer_PlayerID = PlayerID;
        PlayfabManager.instance.GetVolunteerDeck(PlayerID);
        Volunteer_Name_Text.text = PlayerName;
    }

    public void GuildMemberSelected(string PlayerID, string PlayerName)
    {

        GuildMember_Selected_PlayerID = PlayerID;
        PlayfabManager.instance.GetGuildMemberDeck(PlayerID);
        GuildMember_Selected_Name_Text.text = PlayerName;
    }

    /// <summary>
    /// Parses volunteer_Deck_string into card IDs, hides all card views, then fills and shows one
    /// view per card in order. "12;40;" splits into "12", "40" and "", which gives [12, 40]. Any
    /// other piece that is not a number makes int.Parse throw.
    /// </summary>
    public void LoadupVolunteerDeckFromStrings()
    {
        VolunteerDeck.Clear();
        string[] tmpStringInts = volunteer_Deck_string.Split(';');
        foreach (string item in tmpStringInts)
        {
            if (item != string.Empty) //poslednni je vzdycky prazdna kvuli tomu ;
            {
                VolunteerDeck.Add(int.Parse(item));
            }
        }

        int index = 0;
        foreach (Card card in VolunteerCards_UI)
        {
            card.MyGO.SetActive(false);
        }
        //go through deck and show it on UI
        foreach (int cardInteger in VolunteerDeck)
        {
            VolunteerCards_UI[index].Card_ID_by_INT = cardInteger;
            VolunteerCards_UI[index].MyGO.SetActive(true);
            index++;

        }
        // Only a guildmaster with a free slot may add the volunteer.
        AddToGuild_Button.gameObject.SetActive((PlayerManager.instance.IsGuildmaster) && (guildMembersCountForGuildmasterOnly < 10));

        VolunteerInfo.SetActive(true);
    }


    /// <summary>
    /// Same parsing and display as the volunteer deck, here for the selected guild member.
    /// </summary>
    public void LoadupGuildMemberDeckFromStrings()
    {
        GuildMemberDeck.Clear();
        string[] tmpStringInts = guildMember_Deck_string.Split(';');
        foreach (string item in tmpStringInts)
        {
            if (item != string.Empty) //poslednni je vzdycky prazdna kvuli tomu ;
            {
                GuildMemberDeck.Add(int.Parse(item));
            }
        }

        int index = 0;
        foreach (Card card in GuildMemberCards_UI)
        {
            card.MyGO.SetActive(false);
        }
        //go through deck and show it on UI
        foreach (int cardInteger in GuildMemberDeck)
        {
            GuildMemberCards_UI[index].Card_ID_by_INT = cardInteger;
            GuildMemberCards_UI[index].MyGO.SetActive(true);
            index++;

        }

        Debug.Log("GuildMember_Selected_PlayerID: " + GuildMember_Selected_PlayerID);
        Debug.Log("PlayfabManager.instance.PlayfabID: " + PlayfabManager.instance.PlayfabID);
        // The kick button stays hidden when the player views their own deck, and for anyone who is
        // not guildmaster.
        Kick_Button.gameObject.SetActive((PlayerManager.instance.IsGuildmaster) && (GuildMember_Selected_PlayerID != PlayfabManager.instance.PlayfabID));
        GuildMemberInfo.SetActive(true);
    }


    /// <summary>
    /// The volunteer picked in VolunteerSelected is first taken off the volunteer list; adding them
    /// to the guild goes on from that request.
    /// </summary>
    public void AddToGuildClicked()
    {
        Debug.Log("Pridavam do guildy hrace s ID : " + Volunteer_PlayerID);
        PlayfabManager.instance.RemoveVolunteerToStartAddingToGuild(Volunteer_PlayerID);
    }


    /// <summary>
    /// Applies the membership check. It clears a guildmaster flag that no longer matches, sets
    /// which guild controls show, and stores the guild's group ID. When the player leads, it also
    /// asks for the member count. A player who is neither member nor volunteer sees the create,
    /// newcomer and volunteer controls; a volunteer sees the info text and the revoke button.
    /// </summary>
    public void IsPlayerMemeberOfAnyGuild(bool isMember, string GuildmasterID)
    {
        Debug.Log("Moje ID:" + PlayfabManager.instance.PlayfabID);
        Debug.Log("Jsem GM?:" + PlayerManager.instance.IsGuildmaster);
        Debug.Log("Jsem member guildy?:" + isMember);
        Debug.Log("GuildmasterID:" + GuildmasterID);
        Debug.Log("IsVolunteer?:" + IsVolunteer);

        // Guildmaster rights follow the guild's master ID, so a player whose guild names a
        // different master loses the flag here.
        if ((PlayerManager.instance.IsGuildmaster) && (GuildmasterID != PlayfabManager.instance.PlayfabID))
        {
            PlayerManager.instance.IsGuildmaster = false;
        }
        IsMemberOfGuild = isMember;

        GotoMyGuild_Button.gameObject.SetActive(isMember);
        CreateGuild_Button.gameObject.SetActive(!isMember && !IsVolunteer);
        EditGuildMessage.gameObject.SetActive(PlayerManager.instance.IsGuildmaster);

        OfferLeadership_GO.SetActive(PlayerManager.instance.IsGuildmaster);

        ChooseVolunteers_Text.gameObject.SetActive(PlayerManager.instance.IsGuildmaster);
        Newcomer_Text.gameObject.SetActive(!isMember && !IsVolunteer);
        Volunteer_Info_Text.gameObject.SetActive(IsVolunteer);
        Volunteer_Button.gameObject.SetActive(!isMember && !IsVolunteer);
        Revoke_Button.gameObject.SetActive(!isMember && IsVolunteer);
        LeaveGuild_Button.gameObject.SetActive(!PlayerManager.instance.IsGuildmaster);

        if (IsMemberOfGuild)
        {
            MyGuildGroupID = GuildmasterID;
            formerGMPlayerID = GuildmasterID;
        }
        if (PlayerManager.instance.IsGuildmaster)
        {
            PlayfabManager.instance.GetGuildMembersCount(GuildmasterID + "_guild");
        }

        // Registers a volunteer again without reloading the volunteer list.
        if (IsVolunteer)
        {
            PlayfabManager.instance.AddSelfAsVolunteerWithoutReload();
        }
    }

    /// <summary>
    /// Writes "1" to the LeadershipOffered record, which FillGuildMembersLeaderBoard reads to show
    /// the take-leadership panel.
    /// </summary>
    public void OfferLeadershipClicked()
    {
        OfferLeadership_GO.SetActive(false);
        PlayfabManager.instance.SaveGuildLeadershipOffered("1");
    }

    /// <summary>
    /// Costs 2000 gems. It resets the offer to "0", points each known member's connection at this
    /// player, creates the new guild group and makes the player guildmaster. It then returns to the
    /// main menu behind the saving screen while the requests run. Members come from
    /// guildMembersRecords_Name, so the member panel must have been loaded first.
    /// </summary>
    public void TakeLeadershipClicked()
    {
        if (PlayerManager.instance.Diamonds >= 2000)
        {
            TakeLeadership_GO.SetActive(false);
            PlayerManager.instance.SubGems(2000);
            PlayfabManager.instance.SaveGuildLeadershipOffered("0");


            foreach (KeyValuePair<string, string> eachRecord in guildMembersRecords_Name)
            {
                PlayfabManager.instance.ChangePlayerToMyGuildConnection(eachRecord.Key);
            }
            PlayfabManager.instance.CreateGuildSharedGroup_ForTransferLeadership();
            PlayerManager.instance.IsGuildmaster = true;
            MyGuildPanel.SetActive(false);
            BasicGuildPanel.SetActive(true);
            MMScreenCanvas.SetActive(true);
            GuildScreenCanvas.SetActive(false);
            PlayfabManager.instance.GuildTransferSavingScreen.SetActive(true);

            
        }

    }

    public void RefreshMyGuildPanel()
    {
        GoToGuildClicked();
    }

    /// <summary>
    /// Refreshes the crusade level buttons. A member then requests the guild group, whose reply
    /// FillGuildMembersLeaderBoard draws; a non-member gets the basic panel.
    /// </summary>
    public void GoToGuildClicked()
    {
        RefreshCrusadeLevelButtonsAvailability();
        if (IsMemberOfGuild)
        {
            PlayfabManager.instance.GetGuildSharedGroup(MyGuildGroupID);
        }
        else
        {
            MyGuildPanel.SetActive(false);
            BasicGuildPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Repeats the pool check made when the button was shown. The button is hidden at once, so one
    /// click sends only one request to raise the level.
    /// </summary>
    public void StartNextCrusadeClicked()
    {
        if (DonateCurrent >= DonateMax)
        {
            StartNewCrusade.SetActive(false);
            PlayfabManager.instance.AddGuildCrusadeLevel();
        }
    }

    /// <summary>
    /// Hides the revoke button at once, so the request is sent only once.
    /// </summary>
    public void RevokeClicked()
    {
        Revoke_Button.gameObject.SetActive(false);
        PlayfabManager.instance.RemoveSelfFromVolunteers();
    }


    /// <summary>
    /// Prepares the info panel for one crusade level. It refills the enemy deck with that level's
    /// card IDs and stores the player and map levels needed and the reward pool. Each requirement
    /// turns green when met and red when not, and the start button works only when meat, level and
    /// map level all suffice. A level outside 1 to 19 leaves the deck empty and keeps the previous
    /// requirements.
    /// </summary>
    public void CrusadeLevelClicked(int crusadelevel)
    {
        // The list is cleared and refilled in place, so whatever EnemyCards_Deck returns receives
        // the new deck.
        List<int> myTmp = PlayerManager.instance.EnemyCards_Deck;
        myTmp.Clear();
        CrusadeInfo_Level_Text.text = crusadelevel.ToString();
        switch (crusadelevel)
        {
            //level 1
            case 1:
                myTmp.Add(96);
                myTmp.Add(116);
                myTmp.Add(64);
                myTmp.Add(64);
                myTmp.Add(86);
                myTmp.Add(24);
                myTmp.Add(115);
                myTmp.Add(72);
                myTmp.Add(72);

                CrusadeLevel_PlayerLevel_Need = 28;
                CrusadeLevel_MapLevel_Need = 30;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 2:
                myTmp.Add(96);
                myTmp.Add(132);
                myTmp.Add(84);
                myTmp.Add(80);
                myTmp.Add(84);
                myTmp.Add(60);
                myTmp.Add(80);
                myTmp.Add(84);
                myTmp.Add(76);

                CrusadeLevel_PlayerLevel_Need = 35;
                CrusadeLevel_MapLevel_Need = 35;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 3:
                myTmp.Add(80);
                myTmp.Add(96);
                myTmp.Add(91);
                myTmp.Add(128);
                myTmp.Add(76);
                myTmp.Add(76);
                myTmp.Add(116);
                myTmp.Add(116);
                myTmp.Add(116);

                CrusadeLevel_PlayerLevel_Need = 45;
                CrusadeLevel_MapLevel_Need = 40;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 4:
                myTmp.Add(80);
                myTmp.Add(100);
                myTmp.Add(100);
                myTmp.Add(100);
                myTmp.Add(96);
                myTmp.Add(27);
                myTmp.Add(98);
                myTmp.Add(116);
                myTmp.Add(27);

                CrusadeLevel_PlayerLevel_Need = 55;
                CrusadeLevel_MapLevel_Need = 45;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 5:
                myTmp.Add(96);
                myTmp.Add(28);
                myTmp.Add(132);
                myTmp.Add(136);
                myTmp.Add(96);
                myTmp.Add(128);
                myTmp.Add(28);
                myTmp.Add(92);
                myTmp.Add(132);

                CrusadeLevel_PlayerLevel_Need = 65;
                CrusadeLevel_MapLevel_Need = 50;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 6:
                myTmp.Add(96);
                myTmp.Add(128);
                myTmp.Add(28);
                myTmp.Add(92);
                myTmp.Add(120);
                myTmp.Add(136);
                myTmp.Add(28);
                myTmp.Add(44);
                myTmp.Add(128);
                myTmp.Add(128);

                CrusadeLevel_PlayerLevel_Need = 70;
                CrusadeLevel_MapLevel_Need = 55;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 7:
                myTmp.Add(119);
                myTmp.Add(147);
                myTmp.Add(92);
                myTmp.Add(4);
                myTmp.Add(132);
                myTmp.Add(119);
                myTmp.Add(143);
                myTmp.Add(96);
                myTmp.Add(128);
                myTmp.Add(132);

                CrusadeLevel_PlayerLevel_Need = 75;
                CrusadeLevel_MapLevel_Need = 58;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 8:
                myTmp.Add(144);
                myTmp.Add(119);
                myTmp.Add(136);
                myTmp.Add(128);
                myTmp.Add(92);
                myTmp.Add(155);
                myTmp.Add(100);
                myTmp.Add(96);
                myTmp.Add(28);
                myTmp.Add(96);

                CrusadeLevel_PlayerLevel_Need = 80;
                CrusadeLevel_MapLevel_Need = 60;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 9:
                myTmp.Add(144);
                myTmp.Add(156);
                myTmp.Add(43);
                myTmp.Add(144);
                myTmp.Add(28);
                myTmp.Add(135);
                myTmp.Add(100);
                myTmp.Add(132);
                myTmp.Add(132);
                myTmp.Add(132);

                CrusadeLevel_PlayerLevel_Need = 85;
                CrusadeLevel_MapLevel_Need = 62;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 10:
                myTmp.Add(144);
                myTmp.Add(148);
                myTmp.Add(148);
                myTmp.Add(136);
                myTmp.Add(152);
                myTmp.Add(120);
                myTmp.Add(96);
                myTmp.Add(96);
                myTmp.Add(128);
                myTmp.Add(100);
                CrusadeLevel_PlayerLevel_Need = 85;
                CrusadeLevel_MapLevel_Need = 64;
                Crusade_AwardedCards = CardManager.CARD_POOL.MYTHICAL_ALL;
                break;
            case 11:
                myTmp.Add(144);
                myTmp.Add(136);
                myTmp.Add(92);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(119);
                myTmp.Add(28);
                myTmp.Add(92);
                myTmp.Add(120);
                myTmp.Add(28);

                CrusadeLevel_PlayerLevel_Need = 90;
                CrusadeLevel_MapLevel_Need = 66;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 12:
                myTmp.Add(44);
                myTmp.Add(128);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 100;
                CrusadeLevel_MapLevel_Need = 68;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 13:
                myTmp.Add(156);
                myTmp.Add(156);
                myTmp.Add(144);
                myTmp.Add(156);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 105;
                CrusadeLevel_MapLevel_Need = 68;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 14:
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(156);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 110;
                CrusadeLevel_MapLevel_Need = 68;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 15:
                myTmp.Add(160);
                myTmp.Add(128);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 115;
                CrusadeLevel_MapLevel_Need = 70;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 16:
                myTmp.Add(168);
                myTmp.Add(120);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(156);

                CrusadeLevel_PlayerLevel_Need = 120;
                CrusadeLevel_MapLevel_Need = 70;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 17:
                myTmp.Add(168);
                myTmp.Add(160);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);

                CrusadeLevel_PlayerLevel_Need = 125;
                CrusadeLevel_MapLevel_Need = 70;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 18:
                myTmp.Add(44);
                myTmp.Add(128);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 130;
                CrusadeLevel_MapLevel_Need = 70;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            case 19:
                myTmp.Add(44);
                myTmp.Add(128);
                myTmp.Add(144);
                myTmp.Add(44);
                myTmp.Add(136);
                myTmp.Add(120);
                myTmp.Add(43);
                myTmp.Add(156);
                myTmp.Add(152);
                myTmp.Add(96);
                CrusadeLevel_PlayerLevel_Need = 135;
                CrusadeLevel_MapLevel_Need = 70;
                Crusade_AwardedCards = CardManager.CARD_POOL.LEGENDARY_ALL;
                break;
            default:
                break;
        }
        CrusadeLevelNeed_Text.text = CrusadeLevel_PlayerLevel_Need.ToString();
        CrusadeMapLevelNeed_Text.text = CrusadeLevel_MapLevel_Need.ToString();
        if (PlayerManager.instance.Level >= CrusadeLevel_PlayerLevel_Need)
        {
            CrusadeLevelNeed_Text.color = Color.green;
        }
        else
        {
            CrusadeLevelNeed_Text.color = Color.red;

        }
        if (PlayerManager.instance.MaxMapLevel_reached >= CrusadeLevel_MapLevel_Need)
        {
            CrusadeMapLevelNeed_Text.color = Color.green;
        }
        else
        {
            CrusadeMapLevelNeed_Text.color = Color.red;

        }

        // StartCrusadeClicked checks these same three conditions again at click time.
        StartCrusade_Button.interactable = (PlayerManager.instance.Meat >= CRUSADE_FOOD_PRICE) &&
                                                    (PlayerManager.instance.Level >= CrusadeLevel_PlayerLevel_Need) &&
                                                    (PlayerManager.instance.MaxMapLevel_reached >= CrusadeLevel_MapLevel_Need);
        CrusadeInfoPanel_GO.SetActive(true);
    }

    /// <summary>
    /// On success it flags the fight as a crusade, starts the battle, switches to the battle
    /// canvas, closes the guild screen and then charges the meat.
    /// </summary>
    public void StartCrusadeClicked()
    {
        if ((PlayerManager.instance.Meat >= CRUSADE_FOOD_PRICE) &&
                                                    (PlayerManager.instance.Level >= CrusadeLevel_PlayerLevel_Need) &&
                                                    (PlayerManager.instance.MaxMapLevel_reached >= CrusadeLevel_MapLevel_Need))
        {
            CrusadeTry = true;
            Debug.Log("Crusader try: " + instance.CrusadeTry);
            GameManager.instance.StartNewBattle();
            MapManager.instance.Canvas_Battle.SetActive(true);
            GuildScreenCanvas.SetActive(false);


            CrusadeInfoPanel_GO.SetActive(false);
            PlayerManager.instance.SubMeat(CRUSADE_FOOD_PRICE);
        }


    }

    /// <summary>
    /// A win raises the reached crusade by one and saves it to the guild group. It shows and grants
    /// 5 legendary shards plus Crusade_GoldReward gold, then refreshes the level buttons. A loss
    /// changes nothing.
    /// </summary>
    public void AwardCrusade(bool playerWon)
    {
        if (playerWon)
        {
            PlayerManager.instance.CrusadeReached++;
            PlayfabManager.instance.SaveMyCrusadeLevelToGuildSharedGroup();
            GUIManager.instance.AddShardEffect(0, 0, 5, 0, 0);
            GUIManager.instance.AddEffect(0, 0, 0, 0, Crusade_GoldReward, 0, 0, 0, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();
            PlayerManager.instance.AddLegendaryShards(5);
            PlayerManager.instance.AddGold(Crusade_GoldReward);
            RefreshCrusadeLevelButtonsAvailability();
        }
    }


    /// <summary>
    /// Each button updates itself; this runs when the guild panel is opened and after a won
    /// crusade.
    /// </summary>
    void RefreshCrusadeLevelButtonsAvailability()
    {
        foreach (CrusadeLevelButton eachCrusadeLevelButton in CrusadeLevelButtons)
        {
            eachCrusadeLevelButton.RefreshStatus();
        }
    }

    /// <summary>
    /// An empty message is replaced by the default greeting before it is saved and shown.
    /// </summary>
    public void GuildMessageTypingEnded()
    {
        if (NewGuildMessage_Input.text == string.Empty)
        {
            NewGuildMessage_Input.text = "Welcome everyone!";
        }
        PlayfabManager.instance.SaveGuildMessageToSharedGroup(NewGuildMessage_Input.text);
        GuildMessage_Text.text = NewGuildMessage_Input.text;
        NewGuildMessage_Input.gameObject.SetActive(false);
    }

    /// <summary>
    /// A guildmaster cannot leave. Leaving and kicking both call RemovePlayerStatsFromGuild without
    /// arguments and differ only in what GuildMember_Selected_PlayerID holds; here it is set to the
    /// player's own ID first. The UI then returns to the main menu.
    /// </summary>
    public void LeaveGuildClicked()
    {
        if (!PlayerManager.instance.IsGuildmaster)
        {
            Debug.Log("Moje PlayfabManager.instance.PlayfabID je " + PlayfabManager.instance.PlayfabID);
            GuildMember_Selected_PlayerID = PlayfabManager.instance.PlayfabID;
            Debug.Log("TEdy GuildMember_Selected_PlayerID: " + GuildMember_Selected_PlayerID);
            PlayfabManager.instance.RemovePlayerStatsFromGuild();
            MyGuildPanel.SetActive(false);
            GotoMyGuild_Button.gameObject.SetActive(false);
            BasicGuildPanel.SetActive(true);
            MMScreenCanvas.SetActive(true);
            GuildScreenCanvas.SetActive(false);
        }
    }


    /// <summary>
    /// Repeats the kick button's condition: only the guildmaster may kick, and not their own entry.
    /// GuildMember_Selected_PlayerID still holds the member picked in GuildMemberSelected.
    /// </summary>
    public void KickFromGuildClicked()
    {
        if ((PlayerManager.instance.IsGuildmaster) && (GuildMember_Selected_PlayerID != PlayfabManager.instance.PlayfabID))
        {
            PlayfabManager.instance.RemovePlayerStatsFromGuild();
            GUIManager.instance.PlayerDeckInfoWindow.gameObject.SetActive(false);
            GuildMemberInfo.SetActive(false);
            MyGuildPanel.SetActive(false);
            BasicGuildPanel.SetActive(true);
        }
    }


    /// <summary>
    /// Shows the guild button on the main menu only when the guild system is enabled for the
    /// player.
    /// </summary>
    public void SetupGuildSystemEnabled()
    {

        GuildButtonOnMM.gameObject.SetActive(PlayerManager.instance.IsGuildEnabled);
    }

    /// <summary>
    /// Keeps only letters, digits, spaces and the characters # ! @ ? . _ $ ( ), so "Hi, all :)"
    /// becomes "Hi all )". The cleaned text stays in GuildChat_NewMessage for UpdateGuildChat, and
    /// the input field is cleared.
    /// </summary>
    public void SaveNewGuildChatMessage()
    {
        GuildChat_NewMessage = NewChatMessage_Input.text;
        GuildChat_NewMessage = Regex.Replace(GuildChat_NewMessage, "[^a-zA-Z0-9 #!@?._$()]", string.Empty);
        NewChatMessage_Input.text = string.Empty;
        PlayfabManager.instance.UpdateGuildChat();
    }


    /// <summary>
    /// Costs 20 meat. It rolls new honor stakes and splits the connection records into own-guild
    /// members and opponents. Then it picks one opponent and one own member at random, requests
    /// both decks and fills in the own side's labels. When no own member is left once the player's
    /// entry is removed, the player fights with their own deck.
    /// </summary>
    public void GuildWarClicked()
    {
        if (PlayerManager.instance.Meat >= 20)
        {
            CalculateHonorRewards();
            List<string> myGuildMemberPlayerIDList = new List<string>();
            List<string> opponentPlayerIDList = new List<string>();
            // Removing the player's own record keeps them out of both lists. This changes the
            // stored result itself, so the record stays gone until the field is replaced.
            GuildConnections_Shared_List.Data.Remove(PlayfabManager.instance.PlayfabID);
            foreach (KeyValuePair<string, PlayFab.ClientModels.SharedGroupDataRecord> eachRecord in GuildConnections_Shared_List.Data)
            {
                // Compares with the raw guildmaster ID in the field, without the "_guild" suffix
                // that the MyGuildGroupID property adds.
                if (eachRecord.Value.Value == myGuildGroupID)
                {
                    myGuildMemberPlayerIDList.Add(eachRecord.Key);
                }
                else
                {
                    opponentPlayerIDList.Add(eachRecord.Key);
                }
            }

            // With no other guild to fight, no war starts and no meat is spent.
            if (opponentPlayerIDList.Count == 0)
            {
                return;
            }

            // Random.Range with ints excludes the upper bound, so both indexes stay inside their
            // lists; when the own list is empty, randomIndex2 is 0 and goes unused.
            int randomIndex1 = Random.Range(0, opponentPlayerIDList.Count);

            int randomIndex2 = Random.Range(0, myGuildMemberPlayerIDList.Count);
            if (myGuildMemberPlayerIDList.Count != 0)
            {
                PlayfabManager.instance.GetDecks_GuildWars(opponentPlayerIDList[randomIndex1], GuildConnections_Shared_List.Data[opponentPlayerIDList[randomIndex1]].Value, myGuildMemberPlayerIDList[randomIndex2]);
                // The own member's name and crusade come from the records of the last guild load,
                // so the chosen ID must have Name_ and CrusadeReached_ records.
                GuildmemberName_Text_Guildwars.text = guildMembersRecords_Name[myGuildMemberPlayerIDList[randomIndex2]];
                GuildmemberCrusade_Text_Guildwars.text = guildMembersRecords_CrusadeReached[myGuildMemberPlayerIDList[randomIndex2]];
                GuildmemberGuildName_Text_Guildwars.text = GuildName;
            }
            else
            { 
                PlayfabManager.instance.GetDecks_GuildWars(opponentPlayerIDList[randomIndex1], GuildConnections_Shared_List.Data[opponentPlayerIDList[randomIndex1]].Value, PlayfabManager.instance.PlayfabID);
                GuildmemberName_Text_Guildwars.text = guildMembersRecords_Name[PlayfabManager.instance.PlayfabID];
                GuildmemberCrusade_Text_Guildwars.text = guildMembersRecords_CrusadeReached[PlayfabManager.instance.PlayfabID];
                GuildmemberGuildName_Text_Guildwars.text = GuildName;
            }
            // The meat is charged only after both decks have been requested.
            PlayerManager.instance.SubMeat(20);
        }
    }

    /// <summary>
    /// Parses the raw opponent and own-member deck strings into card IDs and fills in the
    /// opponent's name and level. It then shows each deck on its own pool of card views and opens
    /// the guild-war canvas. Both strings must have been set by the deck replies before this runs.
    /// </summary>
    public void LoadupGuildwarsDecksFromStrings()
    {
        OponentDeck.Clear();
        GuildmemberDeck_Guildwars.Clear();
        Debug.Log("oponent_Deck_string: " + oponent_Deck_string);
        Debug.Log("guildmemberDeck_Guildwars_string: " + guildmemberDeck_Guildwars_string);
        string[] tmpStringInts = oponent_Deck_string.Split(';');
        string[] tmpStringInts2 = guildmemberDeck_Guildwars_string.Split(';');
        foreach (string item in tmpStringInts)
        {
            if (item != string.Empty) //poslednni je vzdycky prazdna kvuli tomu ;
            {
                OponentDeck.Add(int.Parse(item));
            }
        }
        foreach (string item in tmpStringInts2)
        {
            if (item != string.Empty) //poslednni je vzdycky prazdna kvuli tomu ;
            {
                GuildmemberDeck_Guildwars.Add(int.Parse(item));
            }
        }

        OponentName_Text.text = Oponent_Name;
        OponentLevel_Text.text = Oponent_Level.ToString();
        int index = 0;
        foreach (Card card in OponentCards_UI_Guildwars)
        {
            card.MyGO.SetActive(false);
        }
        //go through deck and show it on UI
        foreach (int cardInteger in OponentDeck)
        {
            OponentCards_UI_Guildwars[index].Card_ID_by_INT = cardInteger;
            OponentCards_UI_Guildwars[index].MyGO.SetActive(true);
            index++;

        }

        index = 0;
        foreach (Card card in GuildmemberCards_UI_Guildwars)
        {
            card.MyGO.SetActive(false);
        }
        //go through deck and show it on UI
        foreach (int cardInteger in GuildmemberDeck_Guildwars)
        {
            GuildmemberCards_UI_Guildwars[index].Card_ID_by_INT = cardInteger;
            GuildmemberCards_UI_Guildwars[index].MyGO.SetActive(true);
            index++;

        }

        ShowGuildwarsInfoCanvas();
    }

    void ShowGuildwarsInfoCanvas()
    {
        Guildwars_Canvas.SetActive(true);
    }


    /// <summary>
    /// Rolls the stakes. Random.Range(-4, 6) gives -4 to 5, so a win is worth 6 to 15 honor;
    /// Random.Range(-5, 3) gives -5 to 2, so a loss costs 3 to 10. Past crusade 13 the win gains 20
    /// percent per paragon level, so 10 at paragon 3 becomes 16.
    /// </summary>
    void CalculateHonorRewards()
    {
        Honor_Win_Amount = 10 + Random.Range(-4, 6);
        Honor_Loss_Amount = 8 + Random.Range(-5, 3);
        if (PlayerManager.instance.CrusadeReached > 13)
        {
            Honor_Win_Amount = (int)(Honor_Win_Amount * (PlayerManager.instance.ParagonLevel * 0.2f + 1));
        }
        Honor_Win_Amount_Text.text = Honor_Win_Amount.ToString();
        Honor_Loss_Amount_Text.text = Honor_Loss_Amount.ToString();
    }

    /// <summary>
    /// Takes the honor stake up front, once per war attempt, then copies the opponent deck into the
    /// enemy deck and starts the battle with the own member's deck. The loss is clamped to the
    /// honor held, so honor never goes below 0: with 5 honor and a stake of 8, the stake becomes 5
    /// and honor drops to 0.
    /// </summary>
    public void ChalllengePlayerClicked()
    {
        if ((HonorTemp - Honor_Loss_Amount) < 0)
        {
            Honor_Loss_Amount = HonorTemp;
        }
        if (!GuildWarTry)
        {
            Debug.Log("Odebiram Honor");
            HonorTemp -= Honor_Loss_Amount;
            PlayfabManager.instance.SaveMyHonor(myGuildGroupID);
            GuildWarTry = true;
        }
        Debug.Log("OponentDeck " + OponentDeck.Count);
        Debug.Log("PlayerCards_Deck " + GuildmemberDeck_Guildwars.Count);
        PlayerManager.instance.EnemyCards_Deck = new List<int>(OponentDeck);
        GameManager.instance.StartNewBattleForGuildWar(GuildmemberDeck_Guildwars);
    }

    /// <summary>
    /// The stake was taken before the battle, so a win adds it back plus the win amount: 0 + 5 + 12
    /// = 17. A loss only shows the negative stake, since honor was already lowered.
    /// </summary>
    public void GiveReward(bool playerIsWinner)
    {
        Debug.Log("playerIsWinner " + playerIsWinner);
        if (playerIsWinner)
        {
            HonorTemp = HonorTemp + Honor_Loss_Amount + Honor_Win_Amount;
            PlayfabManager.instance.SaveMyHonor(myGuildGroupID);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, Honor_Win_Amount, 0, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();
        }
        else
        {
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, Honor_Loss_Amount * -1, 0, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();
        }
    }

    /// <summary>
    /// Fleeing adds 3 honor, saves it and shows the gain in the rewards window.
    /// </summary>
    public void FleeClicked()
    {
        HonorTemp += 3;
        PlayfabManager.instance.SaveMyHonor(myGuildGroupID);
        GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 3, 0, CardManager.ALL_CARDS.NONE);
        GUIManager.instance.ShowRewards();
    }
}
