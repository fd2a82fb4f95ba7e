using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side interstitial operations; IsLoaded tells whether ShowInterstitial has an ad to
    /// show.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create am interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Asynchronously loads an interstitial ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines if the inteerstitial ad has been loaded already.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Show the loaded interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroy the interstitial view.
        /// </summary>
        void DestroyInterstitial();
    }
}
