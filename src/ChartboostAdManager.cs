using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Sets up Chartboost interstitials. Back presses are handled here too, so this component also
/// decides when the app quits.
/// </summary>
public class ChartboostAdManager : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		CBExternal.init(); // call init at beginning of game
		CBExternal.cacheInterstitial (CBLocation.Default);
	}
	
	
	void OnEnable()
	{
		CBExternal.init();
	}

	public static void CacheAd()
	{
		CBExternal.cacheInterstitial (CBLocation.Default);
	}

	public static void ShowAd()
	{
		// Ads go only to players who finished the tutorial, never made a purchase and are above
		// level 10. A player at exactly level 10 sees none.
		if(PlayerManager.instance.IsTutorialDone && !PlayerManager.instance.AlreadyMadePurchase && (PlayerManager.instance.Level > 10))
        {
            Debug.Log("Showing Ad");
            CBExternal.showInterstitial(CBLocation.Default);
        }
	}



    void OnApplicationPause(bool paused)
	{
        CBExternal.pause(paused);
    }

	void OnDisable()
	{
		CBExternal.destroy();
	}

    public void Update()
	{
        
        // The app quits only if Chartboost does not consume the back press.
        if (Input.GetKeyUp(KeyCode.Escape))
		{
            // first, see if the Chartboost SDK wants to handle the event
            if (CBExternal.onBackPressed())
			{
                return;
			}
			else
			{
                Application.Quit();
			}
        }
        
        
    }


}
