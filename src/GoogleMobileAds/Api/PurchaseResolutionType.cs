namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants used to specify an in-app purchase resolution event type.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The purchase succeeded.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The purchased product was invalid.
        /// </summary>
        InvalidProduct = 3
    }
}
