// Stands in for the Chartboost SDK (ChartboostSDK: CBExternal, CBLocation), an ad service that this
// machine has none of: interstitials are never shown, and a back press is never taken.
namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class CBExternal
	{
		public static void init()
		{
		}

		public static void cacheInterstitial(CBLocation location)
		{
		}

		public static void showInterstitial(CBLocation location)
		{
		}

		public static void pause(bool paused)
		{
		}

		public static void destroy()
		{
		}

		// No ad is ever on screen to close, so the back press is left to the game.
		public static bool onBackPressed()
		{
			return false;
		}
	}
}
