namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Predefined positions to place BannerView on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner (BannerView) position in TopCenter.
        /// </summary>
        Top,

        /// <summary>
        /// Banner (BannerView) position in BottomCenter.
        /// </summary>
        Bottom,

        /// <summary>
        /// Banner (BannerView) position in TopLeft.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Banner (BannerView) position in TopRight.
        /// </summary>
        TopRight,

        /// <summary>
        /// Banner (BannerView) position in BottomLeft.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Banner (BannerView) position in BottomRight.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Banner (BannerView) position in the center of the screen.
        /// </summary>
        Center
    }
}
