// Stand-in for the Google Mobile Ads SDK (not rebuilt): a load answers at once, failing while noFill is on.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {

		public class Builder {

			public AdRequest Build() => new();
		}
	}

	public class AdSize {

		public static AdSize SmartBanner = new();
	}

	public enum AdPosition { Top }

	public class AdFailedToLoadEventArgs : EventArgs {

		public string Message;
	}

	public class Ad {

		public static bool noFill;
		public int loadCount;
		public event EventHandler AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void LoadAd(AdRequest request) {
			loadCount++;
			if (noFill) AdFailedToLoad?.Invoke(this, new() { Message = "No fill" });
			else AdLoaded?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad {

		public bool isShowing;

		// A loaded banner shows itself.
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => AdLoaded += (sender, args) => isShowing = true;

		public void Hide() => isShowing = false;
	}

	public class InterstitialAd : Ad {

		public InterstitialAd(string adUnitId) { }
	}
}
