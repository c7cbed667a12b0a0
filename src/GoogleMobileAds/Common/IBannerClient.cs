/*
 * Internal contract that a platform banner implementation fulfils. CreateBannerView builds the
 * view from an ad unit id, size and screen position, and LoadAd, Show, Hide and Destroy then act
 * on that view. LoadAd returns nothing, so load success or failure, and later user actions, reach
 * callers only through the five events.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IBannerClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a BannerView is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user returns from the app after an ad click.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView with the give ad size and position.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Loads a new ad in the banner view.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowBannerView();

        // Hides the BannerView from the screen.
        void HideBannerView();

        // Destroys the BannerView.
        void DestroyBannerView();
    }
}
