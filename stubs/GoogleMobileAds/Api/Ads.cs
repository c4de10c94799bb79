// Stand-in for the Google Mobile Ads plugin's API: the members the game calls. Every ad goes
// through AdClient, which shows nothing and prints what it would show.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly IGoogleMobileAdsBannerClient client = new AdClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) => client.LoadAd(request);

        public void Show() => client.ShowBannerView();
    }

    public class InterstitialAd
    {
        readonly IGoogleMobileAdsInterstitialClient client = new AdClient();

        public InterstitialAd(string adUnitId)
        {
            client.CreateInterstitialAd(adUnitId);
        }

        /// <summary>
        /// Here a load always succeeds at once, while the real plugin loads over the network
        /// asynchronously and a load can fail.
        /// </summary>
        public void LoadAd(AdRequest request) => client.LoadAd(request);

        public bool IsLoaded() => client.IsLoaded();

        public void Show() => client.ShowInterstitial();
    }
}
