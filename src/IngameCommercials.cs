using UnityEngine;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The in-game ads, apart from CommercialOn's: a full-screen interstitial, shown once loaded, unless
/// the player bought the game free of ads.
/// </summary>
public class IngameCommercials : MonoBehaviour {
	public static BannerView bannerViewTop;
	public static InterstitialAd FullScreenInterstitial;

	public void RequestFullScreenCommercial() {
		if (ObscuredPrefs.GetInt("NoCommercial") == 0) {
			FullScreenInterstitial = new InterstitialAd("ca-app-pub-0000000000000000/2222222222");
			FullScreenInterstitial.OnAdLoaded += delegate { FullScreenInterstitial.Show(); };
			FullScreenInterstitial.LoadAd(new AdRequest.Builder().Build());
		}
	}
}
