// Plain stand-in for the ad network (not rebuilt): prints what it would show. A loaded interstitial is
// used up by being shown.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Prints to the console rather than fetching ads: LoadAd succeeds at once, unlike the real
    /// SDK, whose loads are asynchronous and can fail.
    /// </summary>
    internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private string adUnitId;
        private string banner;
        private bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            banner = adSize + " at " + position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (banner != null)
            {
                ShowBannerView();
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            if (loaded)
            {
                Console.WriteLine("[ads] interstitial " + adUnitId);
            }
            loaded = false;
        }

        public void ShowBannerView()
        {
            Console.WriteLine("[ads] banner " + adUnitId + ", " + banner);
        }

        public void HideBannerView()
        {
            Console.WriteLine("[ads] banner hidden");
        }

        public void DestroyBannerView()
        {
            HideBannerView();
            banner = null;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
