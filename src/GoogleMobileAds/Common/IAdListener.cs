namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks a platform client raises so shared code can forward ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Framework-agnostic implementation of OnAdLoaded that fires when an ad is received.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Framework-agnostic implementation of OnAdFailedToLoad.
        /// </summary>
        /// <param name="message">The error reason.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Framework-agnostic implementation of OnAdOpened that fires when an ad is clicked.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Framework-agnostic implementation of OnAdClosing that fires when transitioning from the
        /// ad's expanded state to its default state.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Framework-agnostic implementation of OnAdClosed that fires when returning from a click
        /// action back to the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Framework-agnostic implementation of OnAdLeftApplication.
        /// </summary>
        void FireAdLeftApplication();
    }
}
