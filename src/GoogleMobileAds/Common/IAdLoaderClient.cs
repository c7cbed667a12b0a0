/*
 * Internal contract for a platform native ad loader. Callers attach to the loaded and failed
 * events, and LoadAd then reports its outcome through one of them.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        // Occurs when the ad loader loads a custom native template ad.
        event EventHandler<CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        // Occurs when an error occurred while loading a custom native ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Makes a native ad request.
        void LoadAd(AdRequest request);
    }
}
