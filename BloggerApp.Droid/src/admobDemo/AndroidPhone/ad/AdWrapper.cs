/*
 * Creates AdMob interstitial and banner ads for a given unit ID and starts loading them with a
 * default ad request. The CustomBuild overloads are extension methods that return the same ad.
 */
using Android.Gms.Ads;
using Android.Content;

namespace admobDemo.AndroidPhone.ad
{
	public static class AdWrapper
	{
		public static InterstitialAd ConstructFullPageAdd (Context con,string UnitID)
		{
			var ad = new InterstitialAd (con);
			ad.AdUnitId = UnitID;
			return ad;
		}

		public static AdView ConstructStandardBanner (Context con, AdSize adsize, string UnitID)
		{
			var ad = new AdView (con);
			ad.AdSize = adsize;
			ad.AdUnitId = UnitID;

			return ad;
		}

		public static InterstitialAd CustomBuild (this InterstitialAd ad)
		{
			var adbuilder = new AdRequest.Builder ();
			// LoadAd returns before loading finishes, and the result is reported through the ad's
			// listener.
			ad.LoadAd (adbuilder.Build ());
			return ad;
		}

		public static AdView CustomBuild (this AdView ad)
		{
			var adbuilder = new AdRequest.Builder ();
			ad.LoadAd (adbuilder.Build ());
			return ad;
		}

	}
}
