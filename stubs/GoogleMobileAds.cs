// Stand-in for Google Mobile Ads: no ad is fetched; the banner says on the console where it shows and when it is destroyed.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class InterstitialAd {
	}

	public class BannerView {
		private AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

		public void LoadAd(AdRequest request) { Console.WriteLine("ad: banner shown at " + position); }

		public void Destroy() { Console.WriteLine("ad: banner destroyed"); }
	}
}
