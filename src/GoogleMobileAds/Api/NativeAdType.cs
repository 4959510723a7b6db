namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines a list of native templates that the user can choose from when
    /// building an AdLoader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad with configurable template and assets.
        /// </summary>
        CustomTemplate,
    };
}
