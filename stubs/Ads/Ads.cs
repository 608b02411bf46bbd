// Stand-in for the ad SDKs (Google Mobile Ads, Chartboost, Unity Ads, StartApp): plain objects that keep what was asked of them and reach no network.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public readonly string adUnitId;
		public readonly AdPosition position;
		public bool loaded, shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) { loaded = true; }
		public void Show() { shown = true; }
		public void Hide() { shown = false; }
	}

	public class InterstitialAd
	{
		public readonly string adUnitId;
		public bool loaded;
		public int shown;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (loaded)
				shown++;
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static CBLocation cached;
		public static int shown;

		public static void cacheInterstitial(CBLocation location) { cached = location; }

		public static void showInterstitial(CBLocation location)
		{
			if (cached == location)
				shown++;
		}
	}
}

namespace UnityEngine.Advertisements
{
	// Not supported unless the host says so; ready once initialised.
	public static class Advertisement
	{
		public static bool isSupported;
		public static string gameId;
		public static int shown;

		public static void Initialize(string appId) { gameId = appId; }
		public static bool IsReady() { return gameId != null; }
		public static void Show() { shown++; }
	}
}

namespace StartApp
{
	// onBackPressed shows the loaded ad and uses it up; with none loaded it answers false.
	public static class StartAppWrapper
	{
		public static bool loaded;
		public static int shown;

		public static void loadAd() { loaded = true; }

		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			shown++;
			return true;
		}
	}
}
