namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for a default in-app purchase processor that can handle various
    /// purchase events. This is used for both in-app purchases made on a
    /// <see cref="GoogleMobileAds.Api.BannerView"/>/<see cref="GoogleMobileAds.Api.InterstitialAd"/>
    /// and on a <see cref="GoogleMobileAds.Api.NativeExpressAdView"/>.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Handles completion of the purchase.
        /// </summary>
        /// <param name="result">
        /// <para>Wraps information about the in-app purchase.</para>
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Used to verify if in app purchase is valid or not.
        /// </summary>
        /// <param name="sku">
        /// <para>In-app purchase sku reference.</para>
        /// </param>
        /// <returns>
        /// <para>True if in-app purchase is valid, otherwise false.</para>
        /// </returns>
        bool IsValidPurchase(string sku);
        
        /// <summary>
        /// Gets the base64 encoded Google Play public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
