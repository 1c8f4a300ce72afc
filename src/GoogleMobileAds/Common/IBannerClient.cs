using System;
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents a client that constructs BannerView objects.
    internal interface IBannerClient
    {
        // Ad event fired when the banner ad has loaded.
        event EventHandler<EventArgs> OnAdLoaded;
        // Ad event fired when the banner ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Ad event fired when the banner ad is opened.
        event EventHandler<EventArgs> OnAdOpening;
        // Ad event fired when the banner ad is closed.
        event EventHandler<EventArgs> OnAdClosed;
        // Ad event fired when the banner ad is leaving the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        // Loads an add using the passed in request.
        void LoadAd(AdRequest request);
        // Shows the banner view on the user's screen.
        void ShowBannerView();
        // Hides the banner view from the user's screen.
        void HideBannerView();
        // Destroys the banner view.
        void DestroyBannerView();
    }
}
