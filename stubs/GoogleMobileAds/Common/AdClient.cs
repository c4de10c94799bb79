// Stand-in for the Google Mobile Ads plugin's platform client: it shows no ad and prints what it
// would show. An ad is loaded after LoadAd until it is shown.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        string kind;
        string unitId;
        bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            kind = "banner " + adSize.Width + "x" + adSize.Height + " at " + position;
            unitId = adUnitId;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            kind = "interstitial";
            unitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("Ad loaded: " + kind + " (" + unitId + ")");
        }

        public bool IsLoaded() => loaded;

        public void ShowBannerView() => Show();

        public void ShowInterstitial() => Show();

        void Show()
        {
            Console.WriteLine("Ad shown: " + kind + (loaded ? "" : " (none loaded)"));
            loaded = false;
        }

        public void HideBannerView() => Console.WriteLine("Ad hidden: " + kind);

        public void DestroyBannerView() => loaded = false;

        public void DestroyInterstitial() => loaded = false;
    }
}
