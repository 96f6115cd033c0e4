// Stand-in for the Google Mobile Ads banner (not the plugin's code): no ad is fetched or drawn; the
// banner keeps its unit id, position and state, and prints each change.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {
		string adUnitId;
		AdPosition position;
		string state = "created";

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.position = position;
			Say("created");
		}

		public void LoadAd(AdRequest request) { Say("loaded"); }
		public void Show() { Say("shown"); }
		public void Hide() { Say("hidden"); }
		public void Destroy() { Say("destroyed"); }

		void Say(string now) {
			state = now;
			Console.WriteLine("banner " + this);
		}

		public override string ToString() { return adUnitId + " " + position + " " + state; }
	}
}
