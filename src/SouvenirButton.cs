/*
 * Handles one souvenir shop slot bought with buddy coins. SetupButton reads this slot's entry in
 * FriendsManager's SouveniersAvailable list to set SoldOut. A purchase deducts coins, marks the
 * slot sold, grants the reward, and writes "1" back to the list before saving it through
 * PlayfabManager.
 */
using UnityEngine;

public class SouvenirButton : MonoBehaviour
{
    public enum SOUVENIR_REWARD { DUST, GEMS, EPIC, LEGENDARY, SHARD_MYTHICAL };


    public UnityEngine.UI.Button Button;

    public UnityEngine.UI.Image SoldOut_Image;

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt Price_BuddyCoins;
    /// <summary>
    /// Position of this slot in SouveniersAvailable, where "1" means sold.
    /// </summary>
    public int index;

    public SOUVENIR_REWARD Reward;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt RewardAmount;

    private bool soldOut = false;
    /// <summary>
    /// The setter keeps the sold-out image and button interactability in sync with the flag.
    /// </summary>
    public bool SoldOut
    {
        get { return soldOut; }
        set
        {
            soldOut = value;

            SoldOut_Image.gameObject.SetActive(soldOut);
            Button.interactable = !soldOut;
        }
    }

    private int button_Position = 0;
    public int Button_Position
    {
        get { return button_Position; }
        set
        {
            button_Position = value;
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
    /// EPIC and LEGENDARY give one fixed card each and ignore RewardAmount. The other rewards use
    /// RewardAmount.
    /// </summary>
    void GiveReward()
    {
        switch (Reward)
        {
            case SOUVENIR_REWARD.DUST:
                PlayerManager.instance.AddDust((int)RewardAmount);

                GUIManager.instance.AddEffect(0, 0, (int)RewardAmount, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                break;
            case SOUVENIR_REWARD.GEMS:
                PlayerManager.instance.AddGems((int)RewardAmount);

                GUIManager.instance.AddEffect((int)RewardAmount, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
                break;
            case SOUVENIR_REWARD.EPIC:
                CardManager.ALL_CARDS card = CardManager.ALL_CARDS.SKELETON_MAGE_LVL_0;

                GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
                CardManager.instance.AwardCard(card);
                break;
            case SOUVENIR_REWARD.LEGENDARY:
                CardManager.ALL_CARDS card1 = CardManager.ALL_CARDS.CYCLOPS_LVL_0;

                GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card1);
                CardManager.instance.AwardCard(card1);
                break;
            case SOUVENIR_REWARD.SHARD_MYTHICAL:
                PlayerManager.instance.AddMythicalShards(RewardAmount);

                GUIManager.instance.AddShardEffect(0, 0, 0, RewardAmount,0);
                break;
            default:
                break;
        }

        GUIManager.instance.ShowRewards();

        // The list is updated only in memory before the save call, so the sold state persists only
        // if that save succeeds.
        FriendsManager.instance.SouveniersAvailable.GetItems_List()[index] = "1";
        PlayfabManager.instance.SaveSouveniersAvailable();
    }

    /// <summary>
    /// Buying needs three things: the slot not sold, a nonzero price and enough coins. A price of 0
    /// makes the slot unbuyable, and only the log line reports it. Coins are taken and SoldOut is
    /// set before the reward is given.
    /// </summary>
    public void ButtonSouvenierClicked()
    {
        if (!SoldOut)
        {
            if (Price_BuddyCoins != 0)
            {
                if (PlayerManager.instance.BuddyCoins >= Price_BuddyCoins)
                {
                    PlayerManager.instance.SubBuddyCoins(Price_BuddyCoins);

                    SoldOut = true;

                    GiveReward();               
                }
                else
                {
                    Debug.Log("malo BC " + PlayerManager.instance.BuddyCoins.ToString());
                }
            }
            else
                Debug.Log("stoji to 0: " + Price_BuddyCoins.ToString());
           
        }
        else
            Debug.Log("je to souldout " + SoldOut.ToString());
    }

    public void SetupButton()
    {
        // int.Parse throws if the entry is not numeric. Only 1 marks the slot sold, and any other
        // number leaves it available.
        SoldOut = int.Parse(FriendsManager.instance.SouveniersAvailable.GetItems_List()[index]) == 1;
        
    }
}
