/*
 * Creates the AdMob banner at the top of the screen once, shared through the static
 * bannerView (CommercialOn shows and hides it), unless the player bought the game free of ads
 * (NoCommercial is 1): then it hides and drops the banner. Full-screen videos come from MyFullscreen.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using CodeStage.AntiCheat.ObscuredTypes;

public class MyBannerAds : MyFullscreen {

	public static BannerView bannerView;

	void Awake () {
		if (ObscuredPrefs.GetInt ("NoCommercial") == 0 && bannerView == null) {
			bannerView = new BannerView("ADMOB_BANNER_ID", AdSize.Banner, AdPosition.Top);
			bannerView.LoadAd(new AdRequest.Builder().Build());
		} else if (ObscuredPrefs.GetInt ("NoCommercial") == 1 && bannerView != null) {
			bannerView.Hide();
			bannerView = null;
		}
	}
}
