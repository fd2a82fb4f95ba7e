namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition represents the physical location of a banner ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom are centred horizontally; the others name a corner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
