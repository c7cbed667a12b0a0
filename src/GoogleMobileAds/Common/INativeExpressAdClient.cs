/*
 * Internal contract for a platform native express ad view that matches the banner client member
 * for member. CreateNativeExpressAdView builds the view from an ad unit id, size and position, and
 * LoadAd requests content. Show, Hide and Destroy act on that view, and the same five events
 * report loading, failure, opening, closing and leaving the app.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface INativeExpressAdClient
    {
        // Occurs when an ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a NativeExpressAdView is clicked.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when the user returns from the app after an ad click.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView with the give ad size and position.
        void CreateNativeExpressAdView(string adUnitId,
                                       AdSize adSize, AdPosition position);

        // Loads a new ad in the NativeExpressAd view.
        void LoadAd(AdRequest request);

        // Shows the BannerView on the screen.
        void ShowNativeExpressAdView();

        // Hides the BannerView from the screen.
        void HideNativeExpressAdView();

        // Destroys the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }
}
