namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position of an ad when attached to the edge of the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the ad at the top of the screen, horizontally centered.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Positions the ad at the bottom of the screen, horizontally centered.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the ad at the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the ad at the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the ad at the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the ad at the bottom right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Positions the ad at the center of the screen, horizontally and vertically.
        /// </summary>
        Center
    }
}
