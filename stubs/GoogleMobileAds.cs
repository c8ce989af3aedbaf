// Stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt: no network; a load
// answers at once, and fails while noFill is on.
using System;

namespace GoogleMobileAds.Api {

    public class AdRequest {

        public class Builder {

            public AdRequest Build() {
                return new AdRequest();
            }
        }
    }

    public class AdSize {

        public static AdSize SmartBanner = new AdSize();
        public int Width { get; }
        public int Height { get; }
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
            if (noFill) AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            else AdLoaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Ad {

        public bool isShowing;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
            // A loaded banner shows itself.
            AdLoaded += (sender, args) => isShowing = true;
        }

        public void Hide() {
            isShowing = false;
        }
    }

    public class InterstitialAd : Ad {

        public InterstitialAd(string adUnitId) {
        }
    }
}
