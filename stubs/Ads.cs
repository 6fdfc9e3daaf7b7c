// Stand-ins for the Google Mobile Ads SDK (GoogleMobileAds.Api) and the Chartboost SDK (ChartboostSDK), ad
// services that are not rebuilt: requests are taken (and printed) and no ad ever loads, so nothing is shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public enum AdPosition { Top, Bottom }

    public class BannerView
    {
        /// <summary>
        /// Never raised in this stub, unlike the SDK, which raises it when a requested banner
        /// loads.
        /// </summary>
        public event EventHandler<EventArgs> OnAdLoaded;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { Console.WriteLine("Ads: banner requested, none loads"); }
        public void Show() { }
        public void Hide() { }
        public void Destroy() { }
    }

    public class NativeExpressAdView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void Show() { }
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { Console.WriteLine("Ads: interstitial requested, none loads"); }
        /// <summary>
        /// Always false in this stub, unlike the SDK's InterstitialAd, which returns true once a
        /// requested ad has loaded.
        /// </summary>
        public bool IsLoaded() { return false; }
        public void Show() { }
        public void Destroy() { }
    }

    public class RewardBasedVideoAd { }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static void setAutoCacheAds(bool autoCacheAds) { }
        public static void cacheInterstitial(CBLocation location) { Console.WriteLine("Chartboost: interstitial asked for, none comes"); }
        public static bool hasInterstitial(CBLocation location) { return false; }
        public static void showInterstitial(CBLocation location) { }
    }
}
