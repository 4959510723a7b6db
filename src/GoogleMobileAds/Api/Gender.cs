namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender definition.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unspecified gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female.
        /// </summary>
        Female = 2,
    };
}
