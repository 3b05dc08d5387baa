/*
 * Shows one friend event row and acts on it. Assigning EventType runs SetupEvent. For most types,
 * SetupEvent fills the labels and buttons for a choice the player must make. For the two buddy
 * coin bookkeeping types, it adds the amount to the shared tallies in FriendsManager and removes
 * the row at once. The Ok and Cancel handlers call PlayfabManager to accept, reject, claim or drop
 * the event, delete it on the server and destroy the row. FriendsManager sets the friend ID, name
 * and amount before the type, so those must come first.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendEventEntry : MonoBehaviour
{
    /// <summary>
    /// Numbering starts at 1 and runs without gaps to 8. FriendsManager casts the second item of a
    /// shared group key straight to this enum, so a key whose type item is 3 becomes
    /// INVITATION_REJECTED. A number outside the range matches no case below and leaves the row
    /// unconfigured.
    /// </summary>
    public enum EVENT_TYPE
    {
        INVITATION_REQUEST = 1,
        INVITATION_ACCEPTED,
        INVITATION_REJECTED,
        BUDDY_COINS_RECIEVED,
        REFERRAL_AWARDED,
        BUDDY_COINS_CLAIMED,
        BUDDY_COINS_TO_BE_CLAIMED,
        FRIENDSHIP_CANCELED
    }

    public Button Ok_Button;
    public Button Cancel_Button;
    public Text Ok_Button_Text;
    public Text Cancel_Button_Text;

    public Text Message_Text;
    EVENT_TYPE eventType;


    string friendName;
    string friendPlayfabID;
    int amount;



    public EVENT_TYPE EventType
    {
        get
        {
            return eventType;
        }

        // The setter triggers all setup. Assigning a buddy coin type twice runs its case twice and
        // counts the amount twice.
        set
        {
            eventType = value;
            SetupEvent();
        }
    }

    public string FriendName
    {
        get
        {
            return friendName;
        }

        set
        {
            friendName = value;
        }
    }

    public string FriendPlayfabID
    {
        get
        {
            return friendPlayfabID;
        }

        set
        {
            friendPlayfabID = value;
        }
    }

    public int Amount
    {
        get
        {
            return amount;
        }

        set
        {
            amount = value;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Reads FriendName, FriendPlayfabID and Amount as they are at this moment, so later changes to
    /// them do not reach the message.
    /// </summary>
    private void SetupEvent()
    {

        switch (EventType)
        {
            case EVENT_TYPE.INVITATION_REQUEST:
                Ok_Button_Text.text = "Accept";
                Cancel_Button_Text.text = "Reject";
                // The name is wrapped in a rich text color tag, so Message_Text must have rich
                // text enabled for it to render as a color.
                Message_Text.text = "<color=\"white\">" + FriendName + "</color> sent you friendship invitation";
                // Each type that needs attention turns the shared badge back on after
                // FriendsManager switched it off at the start of a refresh. REFERRAL_AWARDED does
                // not.
                FriendsManager.instance.FriendsImportantBadge_GO.SetActive(true);
                break;
            case EVENT_TYPE.INVITATION_ACCEPTED:
                Ok_Button_Text.text = "Got it";
                Cancel_Button.gameObject.SetActive(false);

                Message_Text.text = "<color=\"white\">" + FriendName + "</color> accepted your friendship invitation";
                FriendsManager.instance.FriendsImportantBadge_GO.SetActive(true);
                break;
            case EVENT_TYPE.INVITATION_REJECTED:
                Ok_Button_Text.text = "Got it";
                Cancel_Button.gameObject.SetActive(false);

                Message_Text.text = "<color=\"white\">" + FriendName + "</color> rejected your friendship invitation";
                FriendsManager.instance.FriendsImportantBadge_GO.SetActive(true);
                break;
            case EVENT_TYPE.FRIENDSHIP_CANCELED:
                Ok_Button_Text.text = "Got it";
                Cancel_Button.gameObject.SetActive(false);
                Message_Text.text = "<color=\"white\">" + FriendName + "</color> canceled your friendship";
                FriendsManager.instance.FriendsImportantBadge_GO.SetActive(true);
                break;
            // Adds the amount to two tallies: BuddyCoinsRecieved, the plain total from this
            // friend, and BuddyCoinsCounter, the net unclaimed amount. A missing key starts at
            // Amount, and an existing one is increased. The Destroy call below only takes effect
            // after the frame, so the loop that set EventType carries on.
            case EVENT_TYPE.BUDDY_COINS_RECIEVED:
           
                //Nejaky friend mi poslal Buddy Coins :)
                if (!FriendsManager.instance.BuddyCoinsRecieved.ContainsKey(FriendPlayfabID))
                {
                    //Zvedne se "counter" tech Buddy Coins, co od teho cloveka jsou :)
                    FriendsManager.instance.BuddyCoinsRecieved.Add(FriendPlayfabID, Amount);
                }
                else
                {
                    FriendsManager.instance.BuddyCoinsRecieved[FriendPlayfabID] += Amount;
                }
                
                //Nasel jsem takovy "policko"
                if (!FriendsManager.instance.BuddyCoinsCounter.ContainsKey(FriendPlayfabID))
                {
                    //Zvedne se "counter" tech Buddy Coins, co od teho cloveka jsou :)
                    FriendsManager.instance.BuddyCoinsCounter.Add(FriendPlayfabID, Amount);
                }
                else
                {
                    FriendsManager.instance.BuddyCoinsCounter[FriendPlayfabID] += Amount;
                }

                //Uloz si nazev playera pro dalsi pouziti
                if (!FriendsManager.instance.BuddyCoinsPlayerName.ContainsKey(FriendPlayfabID))
                {
                    // The first name seen for an ID is kept; later events with another name do not
                    // replace it. FriendsManager reads it back when building claim rows.
                    FriendsManager.instance.BuddyCoinsPlayerName.Add(FriendPlayfabID, FriendName);
                }
                    
          

                //Uz se nam to spocitalo :) Muzeme si ten Event smazat
                Destroy(gameObject);
                break;
            // Works like the received case in reverse: the amount goes into BuddyCoinsClaimed and
            // is subtracted from BuddyCoinsCounter. For example, receiving 10 twice and claiming
            // 10 once leaves the counter at 10. A claim seen before any receipt starts the counter
            // at minus Amount, and FriendsManager skips that entry because it only shows positive
            // counters.
            case EVENT_TYPE.BUDDY_COINS_CLAIMED:
                //Jsem si jeste nenacetl, ze otevrel event do Claimed
                if (!FriendsManager.instance.BuddyCoinsClaimed.ContainsKey(FriendPlayfabID))
                {
                    //Zvedne se "counter" tech Buddy Coins, co od teho cloveka jsou :)
                    FriendsManager.instance.BuddyCoinsClaimed.Add(FriendPlayfabID, Amount);
                }
                else
                {
                    FriendsManager.instance.BuddyCoinsClaimed[FriendPlayfabID] += Amount;
                }
                
                //Nasel jsem takovy "policko"
                if (!FriendsManager.instance.BuddyCoinsCounter.ContainsKey(FriendPlayfabID))
                {
                    //Odecte se "counter" tech Buddy Coins, ktere jsem preclamoval :)
                    FriendsManager.instance.BuddyCoinsCounter.Add(FriendPlayfabID, (-Amount));
                }
                else
                {
                    FriendsManager.instance.BuddyCoinsCounter[FriendPlayfabID] -= Amount;
                }

                //Uloz si nazev playera pro dalsi pouziti
                if (!FriendsManager.instance.BuddyCoinsPlayerName.ContainsKey(FriendPlayfabID))
                {
                    FriendsManager.instance.BuddyCoinsPlayerName.Add(FriendPlayfabID, FriendName);
                }



                //Uz se nam to spocitalo :) Muzeme si ten Event smazat
                Destroy(gameObject);
                break;
            // FriendsManager builds this row from a positive BuddyCoinsCounter entry, so Amount is
            // the friend's net unclaimed total, not a single gift.
            case EVENT_TYPE.BUDDY_COINS_TO_BE_CLAIMED:
                //Nejaky friend mi poslal Buddy Coins :)
               
                Ok_Button_Text.text = "Claim";
                Cancel_Button.gameObject.SetActive(false);

                Message_Text.text = "<color=\"white\">" + FriendName + "</color> sent you " + Amount + " Buddy Coins!";
                FriendsManager.instance.FriendsImportantBadge_GO.SetActive(true);
        
                break;
            case EVENT_TYPE.REFERRAL_AWARDED:

                Ok_Button_Text.text = "Claim";
                Cancel_Button.gameObject.SetActive(false);

                Message_Text.text = "<color=\"white\">" + FriendName + "</color> sent you a Referral Reward!";

                break;
        }
    }


    /// <summary>
    /// Acts on the player's confirmation for the current type. Every handled case deletes the
    /// server event for this friend and type and destroys the row. The two bookkeeping types have
    /// no case here because their rows are already gone.
    /// </summary>
    public void OkButtonClicked()
    {
        switch (EventType)
        {
            case EVENT_TYPE.INVITATION_REQUEST:

                // Accepting both adds the friend locally and sends the acceptance before the event
                // is deleted.
                PlayfabManager.instance.AddToFriendList(FriendPlayfabID);
                PlayfabManager.instance.AcceptFriendRequest(FriendPlayfabID);

                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
          
                Destroy(gameObject);
                break;
            case EVENT_TYPE.INVITATION_ACCEPTED:
                PlayfabManager.instance.AddToFriendList(FriendPlayfabID);
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
                Destroy(gameObject);
                break;
            case EVENT_TYPE.INVITATION_REJECTED:
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
                Destroy(gameObject);
                break;
            case EVENT_TYPE.FRIENDSHIP_CANCELED:
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
                PlayfabManager.instance.RemoveFromFriendList(FriendPlayfabID);
                Destroy(gameObject);
                break;
            case EVENT_TYPE.BUDDY_COINS_TO_BE_CLAIMED:
                //Jsem si jeste nenacetl, ze otevrel event do Claimed
                if (FriendsManager.instance.BuddyCoinsClaimed.ContainsKey(FriendPlayfabID))
                {
                      
                    Debug.Log("ok key jiz existuje");

                    //Zvedne se "counter" tech Buddy Coins, co od teho cloveka jsou :)
                    PlayfabManager.instance.ClaimBuddyCoins(FriendPlayfabID, FriendsManager.instance.BuddyCoinsClaimed[FriendPlayfabID] + Amount);

                   

                }
                else
                {
                    Debug.Log("ok key jeste neexistuje " + FriendsManager.instance.BuddyCoinsClaimed.ToString());

                    //Zvedne se "counter" tech Buddy Coins, co od teho cloveka jsou :)
                    PlayfabManager.instance.ClaimBuddyCoins(FriendPlayfabID, Amount);

                 
                }

                 
               
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
                // The local balance grows by this claim's Amount only, and the same number goes
                // into the rewards effect before the popup is shown.
                PlayerManager.instance.AddBuddyCoins(Amount);

                GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, Amount, CardManager.ALL_CARDS.NONE);
                GUIManager.instance.ShowRewards();

                Destroy(gameObject);
                break;
            case EVENT_TYPE.REFERRAL_AWARDED:

                // The event is deleted even when the cap is reached, so a sixth referral is used
                // up without a reward. FriendReferralReached is never raised past 5 here.
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);

                //Pouze 5 referralu muzes mit
                if(PlayerManager.instance.FriendReferralReached < 5)
                {
                    PlayerManager.instance.FriendReferralReached += 1;
                    FriendsManager.instance.GiveReferralRewards();
                }

                Destroy(gameObject);
                break;

        }
    }

    /// <summary>
    /// Only an invitation request has a Cancel action. Every other type hides the Cancel button
    /// during setup.
    /// </summary>
    public void CancelButtonClicked()
    {
        switch (EventType)
        {
            case EVENT_TYPE.INVITATION_REQUEST:
                PlayfabManager.instance.RejectFriendRequest(FriendPlayfabID);
                PlayfabManager.instance.DeleteEvent(FriendPlayfabID, EventType);
                Destroy(gameObject);
                break;
        }
    }

}
