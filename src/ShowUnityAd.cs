/*
 * Plays Unity Ads for two purposes. One is a last-stand revive, which reports success or failure
 * to GameManager. The other is a once-available Bazaar reward, which rolls a random prize. Both
 * set GUIManager.AdLaunched while an ad is on screen and clear it in the result callback. The
 * SetButtonReady methods reflect ad readiness, and for the Bazaar the player's availability flag,
 * on their buttons.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class ShowUnityAd : MonoBehaviour {

    public string GameID_iOS;
    public string GameID_Android;

    public Button button;

    public GameObject Bazaar_Button_GO;
    // Use this for initialization
    void Awake()
    {
            
    }


    

    /// <summary>
    /// Does nothing when no ad is ready. Otherwise a Finished result grants the revive, Failed or
    /// Skipped ends it unsuccessfully, and any other result leaves GameManager untouched.
    /// </summary>
    public void ShowAd()
    {
        if (Advertisement.IsReady())
        {
            GUIManager.instance.AdLaunched = true;
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {
                GUIManager.instance.AdLaunched = false;

                switch (result)
                {
                    case ShowResult.Finished:
                        GiveReward();
                        break;
                    case ShowResult.Failed:
                    case ShowResult.Skipped:
                        GameManager.instance.LastStandSuccessful(false);
                        break;
                    default:
                        break;

                }
            };
            Advertisement.Show(null, options);
        }
    }

    /// <summary>
    /// Call again whenever readiness may have changed. Interactability is only sampled here.
    /// </summary>
    public void SetButtonReady()
    {
        button.interactable = Advertisement.IsReady();

    }

    private void GiveReward()
    {
        GameManager.instance.LastStandSuccessful(true);
    }

    // Bazaar 

    //**************************  BAZAAR ON CLICK *************************************
    public void ShowAdBazaar()
    {

        if (Advertisement.IsReady())
        {
            GUIManager.instance.AdLaunched = true;
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {
                GUIManager.instance.AdLaunched = false;

                switch (result)
                {
                    case ShowResult.Finished:
                        GiveRewardBazaar();
                        break;
                    case ShowResult.Failed:
                    case ShowResult.Skipped:
                        break;
                    default:
                        break;

                }
            };
            Advertisement.Show(null, options);
        }
    }

    /// <summary>
    /// The Bazaar button is shown only when an ad is ready and the player still has the Bazaar ad
    /// available.
    /// </summary>
    public void SetButtonReadyBazaar()
    {
        Bazaar_Button_GO.SetActive(Advertisement.IsReady() && PlayerManager.instance.IsBazaarAdAvailable);
    }


    /// <summary>
    /// The flag is cleared first, so one completed ad yields one roll until something sets
    /// IsBazaarAdAvailable again.
    /// </summary>
    private void GiveRewardBazaar()
    {
        PlayerManager.instance.IsBazaarAdAvailable = false;
        #region EDIT Reward RATE

        // The integer Range excludes its maximum, so coinFlip is 0 to 100, which is 101 values.
        // The bands below are disjoint and cover all 101 values, so exactly one prize is given.
        // They hold 31, 15, 15, 15, 10, 5, 5 and 5 values in turn. For example, a roll of 12 lands
        // only in the 10 to 14 band and gives 5 epic shards.
        int coinFlip = UnityEngine.Random.Range(0, 101);

        if (coinFlip >= 70)  // 30 % chance za gold + exp
        {
            // The integer Range excludes its maximum, so gold is 3000 to 5999 and exp is 10 to 79.
            int goldPrize = UnityEngine.Random.Range(3000, 6000);
            int expPrize = UnityEngine.Random.Range(10, 80);
        
            PlayerManager.instance.AddGold(goldPrize);
            PlayerManager.instance.Exp += expPrize;

            // The calls in this file show AddEffect's positional order: gems, meat, dust, ticket,
            // gold, exp, two more amounts, then a card ID.
            GUIManager.instance.AddEffect(0, 0, 0, 0, goldPrize, expPrize, 0, 0, CardManager.ALL_CARDS.NONE);
         
        }
        if (coinFlip >= 55 && coinFlip < 70)  //  dust
        {
            // Gives 200 to 749 dust.
            int dustPrize = UnityEngine.Random.Range(200, 750);
            
            PlayerManager.instance.AddDust(dustPrize);


            GUIManager.instance.AddEffect(0, 0, dustPrize,0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
        }

        if (coinFlip >= 40 && coinFlip < 55) //  meat
        {
            // Gives 10 to 19 meat.
            int meatPrize = UnityEngine.Random.Range(10, 20);
            PlayerManager.instance.AddMeat(meatPrize);

            GUIManager.instance.AddEffect(0, meatPrize, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
        }

        if (coinFlip >= 25 && coinFlip < 40) //  ticket
        {
            // Gives 1 or 2 tickets, because the maximum of 3 is excluded.
            int ticketPrize = UnityEngine.Random.Range(1, 3);
            PlayerManager.instance.AddTicket(ticketPrize);     

            GUIManager.instance.AddEffect(0, 0, 0, ticketPrize, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);

        }

        if (coinFlip >= 15 && coinFlip < 25) //  gems
        {
            // Gives 5 to 14 gems.
            int gemPrize = UnityEngine.Random.Range(5, 15);
            PlayerManager.instance.AddGems(gemPrize);

            GUIManager.instance.AddEffect(gemPrize, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);

        }

        if (coinFlip >= 10 && coinFlip < 15) // 5% epic shard
        {
            PlayerManager.instance.AddEpicShards(5);
            // AddShardEffect takes rare, epic, legendary, mythical and primal in that order.
            GUIManager.instance.AddShardEffect(0, 5, 0, 0, 0);


        }

        if (coinFlip >= 5 && coinFlip < 10) // 5% legendary shard
        {
            PlayerManager.instance.AddLegendaryShards(1);
            GUIManager.instance.AddShardEffect(0, 0, 1, 0, 0);


        }

        if (coinFlip >= 0 && coinFlip < 5) // 5% legendary shard
        {
            // The lowest five rolls give 3 legendary shards, against 1 in the band above.
            PlayerManager.instance.AddLegendaryShards(3);
            GUIManager.instance.AddShardEffect(0, 0, 3, 0, 0);


        }
        
        #endregion

        GUIManager.instance.ShowRewards();

        // IsBazaarAdAvailable is false by now, so this hides the Bazaar button.
        SetButtonReadyBazaar();

        GUIManager.instance.AdLaunched = false;
    }


}
