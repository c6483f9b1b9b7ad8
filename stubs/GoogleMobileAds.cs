// Stand-in for the AdMob plug-in (GoogleMobileAds): the types the game's ad interfaces name, and
// a plain InterstitialAd that shows nothing and records each ad shown.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize { }

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }

	public class InterstitialAd
	{
		/// <summary>How many interstitials were shown, for the host to read.</summary>
		public static int Shown;
		bool loaded;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			Shown++;
			loaded = false;
		}
	}
}
