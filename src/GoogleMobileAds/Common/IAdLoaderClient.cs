#region

using System;

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so its outcome arrives only through these two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Occurs when an ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a Custom Native Template ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Load an adRequest into an AdLoaderClient.
        void LoadAd(AdRequest request);
    }
}
