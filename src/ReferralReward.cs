using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One referral reward: Reward_Gems paid when the player's referral count
/// (PlayerManager.FriendReferralReached) reaches ReferralsNeeded.
/// </summary>
public class ReferralReward : MonoBehaviour
{
    public int ReferralsNeeded;
    public int Reward_Gems;

    public Text Reward_Text;
    // Shown once the reward has been reached (and so paid).
    public GameObject Reached_GO;


    public void RefreshRewardAvailablity()
    {
        Reward_Text.text = Reward_Gems.ToString();
        Reached_GO.SetActive(PlayerManager.instance.FriendReferralReached >= ReferralsNeeded);
    }

    /// <summary>
    /// Called on every entry right after the count went up by one, so only the entry whose
    /// count was just reached pays.
    /// </summary>
    public void GiveReward()
    {
        if (PlayerManager.instance.FriendReferralReached == ReferralsNeeded)
        {
            PlayerManager.instance.AddGems(Reward_Gems);

            GUIManager.instance.AddEffect(Reward_Gems, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
            GUIManager.instance.ShowRewards();
        }
        RefreshRewardAvailablity();
    }
}
