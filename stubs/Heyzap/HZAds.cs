// Stand-in for the Heyzap ads SDK (namespace Heyzap): the interstitial, video and incentivized
// (rewarded video) ads with Fetch, IsAvailable and Show, the interstitial's display listener,
// and the banner's display listener (src/ shows no Heyzap banner, so it is never called).
namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static readonly HeyzapAd ad = new HeyzapAd("interstitial");

        static HZInterstitialAd()
        {
            UnityEngine.EngineHost.Resetting += ad.Clear;
        }

        public static void Fetch() { ad.Fetch(); }
        public static bool IsAvailable() { return ad.IsAvailable(); }
        public static void Show() { ad.Show(); }

        public static void SetDisplayListener(AdDisplayListener listener)
        {
            ad.Listener = listener;
        }
    }

    public static class HZVideoAd
    {
        static readonly HeyzapAd ad = new HeyzapAd("video");

        static HZVideoAd()
        {
            UnityEngine.EngineHost.Resetting += ad.Clear;
        }

        public static void Fetch() { ad.Fetch(); }
        public static bool IsAvailable() { return ad.IsAvailable(); }
        public static void Show() { ad.Show(); }
    }

    public static class HZIncentivizedAd
    {
        static readonly HeyzapAd ad = new HeyzapAd("rewarded video");

        static HZIncentivizedAd()
        {
            UnityEngine.EngineHost.Resetting += ad.Clear;
        }

        public static void Fetch() { ad.Fetch(); }
        public static bool IsAvailable() { return ad.IsAvailable(); }
        public static void Show() { ad.Show(); }
    }

    public static class HZBannerAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        // No Heyzap banner is ever shown, so there is nothing to tell the listener.
        public static void SetDisplayListener(AdDisplayListener listener)
        {
        }
    }
}
