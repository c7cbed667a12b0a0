namespace GoogleMobileAds.Api
    {
    /// <summary>
    /// Constants used to specify a native ad type.
    /// </summary>
    public enum NativeAdType
        {
        /// <summary>
        /// Custom template ad types.
        /// </summary>
        CustomTemplate
        }
    }
