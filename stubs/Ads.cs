// Stand-ins for the ad networks' plug-ins (ad services, not rebuilt): Google Mobile Ads, Chartboost,
// AppLovin, StartApp and AppAdvisory's AdsManager. Each call prints one line; no ad is fetched.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class Reward { }

	public class RewardBasedVideoAd {
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();
		public event EventHandler<Reward> OnAdRewarded;
		bool loaded;

		public void LoadAd (AdRequest request, string adUnitId) {
			loaded = true;
			Console.WriteLine ("GoogleMobileAds: rewarded video loaded for " + adUnitId);
		}

		public bool IsLoaded () { return loaded; }

		// A loaded ad plays to its end: the reward is raised once and the ad is used up.
		public void Show () {
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine ("GoogleMobileAds: rewarded video shown");
			OnAdRewarded?.Invoke (this, new Reward ());
		}
	}
}

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		public static void cacheInterstitial (CBLocation location) { Console.WriteLine ("Chartboost: interstitial cached"); }
		public static void showInterstitial (CBLocation location) { Console.WriteLine ("Chartboost: interstitial shown"); }
	}
}

public static class AppLovin {
	public static void ShowInterstitial () { Console.WriteLine ("AppLovin: interstitial shown"); }
}

namespace StartApp {
	public class InterstitialAd {
		public enum AdType { VideoOrOffer }
	}

	public class AdSdk {
		public static AdSdk Instance { get; } = new AdSdk ();
		public void ShowDefaultAd (InterstitialAd.AdType adType, object listener) { Console.WriteLine ("StartApp: " + adType + " ad shown"); }
	}
}

namespace AppAdvisory.Ads {
	public static class Singleton<T> where T : new() {
		public static T instance { get; } = new T ();
	}

	public class AdsManager {
		public void ShowBanner () { Console.WriteLine ("AdsManager: banner shown"); }
		public void HideBanner () { Console.WriteLine ("AdsManager: banner hidden"); }
		public void ShowInterstitial () { Console.WriteLine ("AdsManager: interstitial shown"); }
	}
}
