namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for handling an in app purchases made in the callback of a custom native template ad.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Indicates that an in-app purchase is initiated and is ready to be processed.
        /// </summary>
        /// <param name="purchase">
        /// <para>An in-app purchase object made in the ad callback.</para>
        /// </param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
