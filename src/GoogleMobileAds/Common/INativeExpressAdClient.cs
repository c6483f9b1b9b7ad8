#region

using System;

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    // An interface containing native express ad specific events and methods intended to be by called 
    // by the client.
    internal interface INativeExpressAdClient
    {
        // Occurs when a Google Mobile Native ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when a Google Mobile Native ad failed to receive an ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a Google Mobile Native ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when a Google Mobile Native ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when a Google Mobile Native ad is leaving application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a Google Mobile Native banner ad with the specified ad size 
        // and position.
        void CreateNativeExpressAdView(string adUnitId,
                            AdSize adSize,
                            AdPosition position);

        // Creates a Google Mobile Native banner ad with the specified size
        // position.
        void CreateNativeExpressAdView(string adUnitId,
                            AdSize adSize,
                            int x,
                            int y);

        // Initiates an asynchronous request for a Google Mobile Native ad.
        void LoadAd(AdRequest request);

        // Shows the Google Mobile Native ad on screen.
        void ShowNativeExpressAdView();

        // Hides the Google Mobile Native ad.
        void HideNativeExpressAdView();

        // Destroys the Google Mobile Native ad.
        void DestroyNativeExpressAdView();
    }
}
