using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The banner, the interstitial and the store links on "Add". The ad unit ids and store pages are
/// placeholders.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	BannerView bannerView;
	InterstitialAd interstitial;

	void Start ()
	{
		bannerView = new BannerView ("banner-ad-unit", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		interstitial = new InterstitialAd ("interstitial-ad-unit");
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
	public void showB()
	{
		bannerView.Show ();
	}
	/// <summary>
	/// Shows the interstitial only when one is loaded, then loads the next one.
	/// </summary>
	public void showIV()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			interstitial.LoadAd (new AdRequest.Builder ().Build ());
		}
	}
	public void MoreGamesLink()
	{
		Application.OpenURL ("https://store.example/developer");
	}
	public void RateUsLink()
	{
		Application.OpenURL ("https://store.example/game");
	}
}
