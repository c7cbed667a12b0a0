namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants used to specify an ad request's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Default unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Gender Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Gender Female.
        /// </summary>
        Female = 2
    }
}
