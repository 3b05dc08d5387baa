/*
 * Runs the friends screen. OpenFriendListPanel clears the buddy coin tallies and asks
 * PlayfabManager for the shared event data and the friend list. The results come back through
 * ProcessEventsInFriendsSharedGroup and FillFriendList, which rebuild the event and friend rows
 * from prefabs. Event rows update the four dictionaries as they are set up, and the same pass then
 * turns each positive net balance into a claimable row. The class also charges meat for buddy coin
 * gifts, answers friend lookups from the cached ID list and forwards referral reward calls.
 */
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class FriendsManager : MonoBehaviour
{
    public const int BUDDY_COIN_GIFT_MEAT_PRICE = 80;
    public const int BUDDY_COIN_GIFT_AMOUNT = 10;


    private static FriendsManager _instance;
    //Buddu coins, ktere cakaji na claim
    public Dictionary<string, int> BuddyCoinsCounter = new Dictionary<string, int>();
    /// <summary>
    /// All four dictionaries are keyed by friend PlayFab ID, filled by FriendEventEntry.SetupEvent
    /// and cleared together in OpenFriendListPanel, so the totals are rebuilt from scratch each
    /// time the panel opens.
    /// </summary>
    public Dictionary<string, int> BuddyCoinsRecieved = new Dictionary<string, int>();
    //Buddu coins, ktere jsou claimnuty
    public Dictionary<string, int> BuddyCoinsClaimed = new Dictionary<string, int>();
    public Dictionary<string, string> BuddyCoinsPlayerName = new Dictionary<string, string>();

    public SendFriendshipRequestPanel  SendFriendshipRequestWindow;

    public GameObject FriendEntry_Prefab;
    public GameObject FriendList_GO;
    public GameObject FriendEventsList_GO;
    public GameObject FriendEventEntry_Prefab;
    public GameObject FriendsImportantBadge_GO;


    public string Token_GCM;

    private List<string> ListOfFriends = new List<string>();
    public PF_List SouveniersAvailable = new PF_List();
    public List<SouvenirButton> SouvenirButtons = new List<SouvenirButton>();
    public List<ReferralReward> ReferalRewards = new List<ReferralReward>();

    public static FriendsManager instance
    {
        get
        {
            // The instance is found on first use and cached. While no FriendsManager is in the
            // scene, this returns null and searches again on the next call.
            if (_instance == null)
            {
                _instance = FindObjectOfType<FriendsManager>();
            }

            return _instance;
        }
    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        Debug.Log("product name: " + Application.productName);
    }


    // Update is called once per frame
    void Update()
    {

    }

    public void RegisterButtonClicked()
    {
    }

    public void SendButtonClicked()
    {
        PlayfabManager.instance.SendPushNotification(PlayfabManager.instance.PlayfabID, "Ahoj", "Pro blazna");
    }


    private void OnGCMReady(bool status)
    {
        Debug.Log("GCM Ready!");

        // Acquire current token
        PlayFab.PlayFabGoogleCloudMessaging.GetToken();
    }

    private void OnGCMRegistration(string token, string error)
    {
        Debug.Log(string.Format("GCM Token Recieved: {0}", token));

        if (token != null)
        {
            Token_GCM = token;
        }
    }



    public void AddToFriendListClicked()
    {
    }

    public void OpenFriendListPanel()
    {

        // Clearing before the fetch keeps the event pass from adding to totals left over from an
        // earlier opening.
        BuddyCoinsPlayerName.Clear();
        BuddyCoinsCounter.Clear();
        BuddyCoinsRecieved.Clear();
        BuddyCoinsClaimed.Clear();
        PlayfabManager.instance.GetFriendsEventsSharedData();
        PlayfabManager.instance.GetFriendList();

 
        foreach(SouvenirButton sb in SouvenirButtons)
        {
            sb.SetupButton();
        }


    }

    /// <summary>
    /// Rebuilds the friend rows and ListOfFriends from the result. A friend with no PlayFab ID
    /// still gets a row but is left out of the list that IsPlayerFriend checks.
    /// </summary>
    public void FillFriendList(PlayFab.ClientModels.GetFriendsListResult result)
    {
        ListOfFriends.Clear();
        //Vymazu celej FriendList :)
        foreach (Transform child in FriendList_GO.transform)
        {
            // Destroy is deferred to the end of the frame, so old rows sit beside the new ones
            // until then.
            GameObject.Destroy(child.gameObject);
        }
            
        foreach (FriendInfo fi in result.Friends)
        {
            
               

                GameObject go = Instantiate(FriendEntry_Prefab);
                go.transform.SetParent(FriendList_GO.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);

                FriendEntry fE = go.GetComponent<FriendEntry>();

                if(fi.TitleDisplayName != null)
                {
                    fE.DisplayName = fi.TitleDisplayName;
                }
                else
                {
                    fE.DisplayName = "NoName";
                }


                if(fi.FriendPlayFabId != null)
                {
                    fE.PlayfabID = fi.FriendPlayFabId;
                    ListOfFriends.Add(fE.PlayfabID);
                }
               

                if(fi.FacebookInfo != null && fi.FacebookInfo.FullName != null)
                {
                    fE.FacebookName = fi.FacebookInfo.FullName;
                }


                
           
            
        }
    }


    /// <summary>
    /// Rebuilds the event rows from the shared group data, then adds one claim row per friend whose
    /// net buddy coin balance is above zero. The second loop sees correct totals only because each
    /// event row updates the dictionaries synchronously when its EventType is set in the first
    /// loop.
    /// </summary>
    public void ProcessEventsInFriendsSharedGroup(GetSharedGroupDataResult result)
    {

        //Vypnu badge
        instance.FriendsImportantBadge_GO.SetActive(false);

        foreach (Transform child in FriendEventsList_GO.transform)
        {
            GameObject.Destroy(child.gameObject);
        }

        PF_List pf = new PF_List();
        PF_List keys_pf = new PF_List();


        Debug.Log("****FRIEND_SHAREDGROUP*****");
        foreach (KeyValuePair<string, SharedGroupDataRecord> shareRecord in result.Data)
        {
            if(shareRecord.Value != null && shareRecord.Key != null && shareRecord.Value.Value != null)
            {
                Debug.Log(shareRecord.Key + ":" + shareRecord.Value.Value);

                GameObject go = Instantiate(FriendEventEntry_Prefab);
                go.transform.SetParent(FriendEventsList_GO.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);
                FriendEventEntry fee = go.GetComponent<FriendEventEntry>();

                pf.Items_string = shareRecord.Value.Value;
                keys_pf.Items_string = shareRecord.Key;

                // Key and value are each split into item lists. The key gives the friend ID, then
                // the event type number; the value gives the name, then an optional amount. A
                // record without an amount leaves Amount at 0, and a non-numeric item makes
                // int.Parse throw.
                fee.FriendPlayfabID = keys_pf.GetItems_List()[0];
                fee.FriendName = pf.GetItems_List()[0];

                if ( pf.GetItems_List().Count > 1)
                {
                    fee.Amount = int.Parse(pf.GetItems_List()[1]);
                }

                // EventType is assigned last because its setter runs the setup that reads the
                // fields set above.
                fee.EventType = (FriendEventEntry.EVENT_TYPE)int.Parse(keys_pf.GetItems_List()[1]);

               
            }
            
        }
        Debug.Log("****FRIEND_SHAREDGROUP*****");

        PF_List AdVals_Arr = new PF_List();


        //Doplneno :)
        foreach(KeyValuePair <string, int>  kvp in BuddyCoinsCounter)
        {
            // For example, receiving 10 twice and claiming 10 once gives a counter of 10 and one
            // row for 10. A counter of 0 or below gives no row.
            if(kvp.Value > 0 && kvp.Key != null)
            {
                GameObject go = Instantiate(FriendEventEntry_Prefab);
                go.transform.SetParent(FriendEventsList_GO.transform.gameObject.transform);
                go.transform.localScale = new Vector3(1, 1, 1);

                FriendEventEntry fee = go.GetComponent<FriendEventEntry>();
                fee.FriendPlayfabID = kvp.Key;
                // Every counter key has a name entry, since both are added in the same setup
                // cases.
                fee.FriendName = BuddyCoinsPlayerName[kvp.Key];
                fee.Amount = kvp.Value;

                Debug.Log("Ok tak mi vyslo ze tu mam frienda : " + fee.FriendName + "od ktereho mi tam vysi : " + fee.Amount.ToString());
                fee.EventType = FriendEventEntry.EVENT_TYPE.BUDDY_COINS_TO_BE_CLAIMED;
            }
        }

             
            
           
    }


    public void NewFriendAddedToList()
    {
        PlayfabManager.instance.GetFriendList();
    }

    /// <summary>
    /// Charges 80 meat, or 65 while the status is active, but only if the player can pay; otherwise
    /// nothing happens. With 70 meat, the gift goes through only with the discount. A successful
    /// send disables the send button, marks the gift as sent and gives the sender 2 buddy coins
    /// with a rewards popup.
    /// </summary>
    public void SendBuddyCoinsGift(string playfabID)
    {
        int discount = 0;
        if(PlayerManager.instance.IsCardLordStatusActive)
        {
            discount = 15;
        }

        if(PlayerManager.instance.Meat >= (BUDDY_COIN_GIFT_MEAT_PRICE - discount))
        {
            PlayerManager.instance.SubMeat(BUDDY_COIN_GIFT_MEAT_PRICE - discount);
            PlayfabManager.instance.GetBuddyCoinsRecieved(playfabID, PlayfabManager.instance.PlayfabID);
            GUIManager.instance.PlayerDeckInfoWindow.SendBuddyCoins.interactable = false;

            PlayerManager.instance.BuddyCoinsAlreadySent = true;

            PlayerManager.instance.AddBuddyCoins(2);

            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 2, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();
        }
    }

    /// <summary>
    /// Scans the IDs cached by the last FillFriendList, so it returns false until the list has
    /// loaded.
    /// </summary>
    public bool IsPlayerFriend(string playfabID)
    {
        foreach(string friendID in ListOfFriends)
        {
            if (friendID.Equals(playfabID))
            {
                return true;
            }
        }
        return false;
    }


    public void RefreshReferalRewards()
    {
        foreach (ReferralReward rr in ReferalRewards)
        {
            rr.RefreshRewardAvailablity();
        }
    }

    /// <summary>
    /// Calls GiveReward on every registered row. FriendEventEntry calls this only while the
    /// referral count is under 5.
    /// </summary>
    public void GiveReferralRewards()
    {
        foreach (ReferralReward rr in ReferalRewards)
        {
            rr.GiveReward();
        }
    }


}
