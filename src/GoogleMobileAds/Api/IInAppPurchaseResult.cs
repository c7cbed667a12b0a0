namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for wrapping information about the in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets SKU of in-app purchase.
        /// </summary>
        /// <value>The product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase process.
        /// </summary>
        void FinishPurchase();
    }
}
