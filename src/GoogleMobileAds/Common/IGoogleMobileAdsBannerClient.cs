using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side banner operations; CreateBannerView should precede the other calls.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create a banner ad of the sepcified ad size and position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Load an ad into the banner view.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Display the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroy the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
