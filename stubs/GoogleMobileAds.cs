// Stand-in for the Google Mobile Ads plug-in: ads load at once, with no network, and showing one
// is printed.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        /// <summary>A shown ad is used up.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Engine.Say("interstitial ad shown");
        }
    }

    /// <summary>Like the real banner, a view over the whole app: it stays across scenes until Destroy.</summary>
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => Engine.Say("banner ad shown");
        public void Destroy() => Engine.Say("banner ad removed");
    }
}
