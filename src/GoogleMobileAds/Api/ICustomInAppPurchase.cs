namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An interface for in app purchases made in the callback of a custom native template ad.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id.
        /// </summary>
        /// <value>The id of the purchased product.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the atempted purchase;
        /// </summary>
        /// <param name="resolution">
        /// <para>the resolution type of the in app purchase.</para>
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
