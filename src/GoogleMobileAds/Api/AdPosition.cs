namespace GoogleMobileAds.Api
{
    // Represents a predefined position for an ad bar.
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom come first, then the four corners.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }
}
