using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Kept across scenes; the level-end buttons show an interstitial through _AdMobInstance.
/// </summary>
public class AdMobManager : MonoBehaviour {

	public static AdMobManager _AdMobInstance;
	public string interstitialId;
	private InterstitialAd interstitial;

	void Awake () {
		_AdMobInstance = this;
		DontDestroyOnLoad (gameObject);
		interstitial = new InterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void showInterstitial()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		// The next interstitial is asked for as soon as this one is used.
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
}
