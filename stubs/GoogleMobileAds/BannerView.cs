// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): banner sizes and positions, and a
// banner that, once loaded, prints its showing and hiding with its position.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom, TopRight }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner");
        public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");

        internal readonly string Name;

        AdSize(string name)
        {
            Name = name;
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly AdPosition position;
        bool loaded;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            size = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            // The request is ignored and nothing is fetched, unlike the SDK, which sends it to
            // load an ad; here loading only checks MobileAds.CanLoad.
            loaded = MobileAds.CanLoad(adUnitId);
        }

        public void Show()
        {
            if (loaded && !shown)
            {
                shown = true;
                EngineHost.Print("[ads] AdMob banner (" + size.Name + ") shown at " + position);
            }
        }

        public void Hide()
        {
            if (shown)
            {
                shown = false;
                EngineHost.Print("[ads] AdMob banner (" + size.Name + ") hidden at " + position);
            }
        }

        public void Destroy()
        {
            loaded = false;
            shown = false;
        }
    }
}
