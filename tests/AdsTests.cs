/*
 * Checks TsAdsManager, StartAppBackPlugin and finalscene against ad SDK stubs that count loads and
 * shows instead of reaching a network. The Ads helper resets the static SDK state, adds a manager
 * with its IDs and runs one frame so that its Start runs. Each test then calls the manager's
 * static methods and reads the stubs' counters, Engine.OpenedURLs or the loaded level.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : World
{
	static TsAdsManager Ads(AMPosition position, bool unitySupported = false)
	{
		// These fields are static and outlive a test, so they are reset here. Clearing
		// FirstTimeFlag lets the new manager's Start set the ads up again.
		TsAdsManager.FirstTimeFlag = false;
		Advertisement.isSupported = unitySupported;
		Advertisement.gameId = null;
		Chartboost.cached = null;
		TsAdsManager ads = Make("ads").AddComponent<TsAdsManager>();
		ads.BannerPosition = position;
		ads.GameAccount = AccountName.BrameFen;
		ads.GooglePackage = "com.example.shop";
		ads.PSBannerID = "banner";
		ads.PSUnityID = "unity";
		// AddComponent has already run Awake; this frame runs Start.
		Engine.Step();
		return ads;
	}

	[Fact]
	public void AdsSetUpOnFirstStartOnly()
	{
		TsAdsManager ads = Ads(AMPosition.Top);
		BannerView banner = TsAdsManager.banner;
		Assert.Equal(AdPosition.Top, banner.position);
		Assert.True(banner.loaded && banner.shown);
		Assert.Equal("banner", banner.adUnitId);
		Assert.True(TsAdsManager.interstitial.loaded);
		Assert.Null(Advertisement.gameId);
		ads.HideAdmob();
		Assert.False(banner.shown);
		ads.VisibleAdmob();
		Assert.True(banner.shown);
		// With Unity Ads unsupported (the helper's default), this shows the AdMob interstitial
		// instead, so its count goes from 0 to 1.
		TsAdsManager.ShowUnityAd();
		Assert.Equal(1, TsAdsManager.interstitial.shown);
		int shown = Chartboost.shown;
		TsAdsManager.ShowChartboost();
		Assert.Equal(shown + 1, Chartboost.shown);
		// The banner is static, and a second manager's Start must leave it alone, so the same
		// object is expected even though this one asks for Bottom.
		Make("ads2").AddComponent<TsAdsManager>().BannerPosition = AMPosition.Bottom;
		Engine.Step();
		Assert.Same(banner, TsAdsManager.banner);
	}

	[Fact]
	public void BottomBannerAndUnityAdsWhereSupported()
	{
		Ads(AMPosition.Bottom, true);
		Assert.Equal(AdPosition.Bottom, TsAdsManager.banner.position);
		Assert.Equal("unity", Advertisement.gameId);
		int shown = Advertisement.shown;
		TsAdsManager.ShowUnityAd();
		Assert.Equal(shown + 1, Advertisement.shown);
		// Where Unity Ads is supported, the AdMob interstitial stays unshown.
		Assert.Equal(0, TsAdsManager.interstitial.shown);
	}

	[Fact]
	public void StoreLinksOpenOnlyWithExitDialogClosed()
	{
		Ads(AMPosition.Top);
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.LoadMoreFun();
		TsAdsManager.RateUs();
		Assert.Empty(Engine.OpenedURLs);
		GameManager.Instance.b_ExitDialogEnable = false;
		TsAdsManager.LoadMoreFun();
		// GameAccount was set to BrameFen in Ads, which leads to this publisher search URL.
		Assert.Equal("market://search?q=pub:Sample Publisher C", Engine.OpenedURLs[0]);
	}

	[Fact]
	public void BackShowsStartAppAdThenQuits()
	{
		// The stub answers false when nothing is loaded. So the first Back showing an ad proves a
		// load happened after this reset, and the second Back, finding none, ends in Quit.
		StartAppWrapper.loaded = false;
		Make("back").AddComponent<StartAppBackPlugin>();
		Engine.Step();
		int shown = StartAppWrapper.shown;
		// GetKeyUp sees this only during the next frame.
		Engine.KeyUp(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(shown + 1, StartAppWrapper.shown);
		Assert.False(Engine.QuitCalled);
		Engine.KeyUp(KeyCode.Escape);
		Engine.Step();
		Assert.True(Engine.QuitCalled);
	}

	[Fact]
	public void FinalSceneShowsAdAndNavigates()
	{
		Ads(AMPosition.Top);
		finalscene final = Make("final").AddComponent<finalscene>();
		Engine.Step();
		// finalscene's Start shows the interstitial once.
		Assert.Equal(1, TsAdsManager.interstitial.shown);
		final.rateus();
		Assert.Equal("market://details?id=com.example.shop", Engine.OpenedURLs[0]);
		final.retry();
		Assert.Equal(1, Application.loadedLevel);
		final.home();
		Assert.Equal(0, Application.loadedLevel);
	}
}
