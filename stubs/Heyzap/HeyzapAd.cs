// Stand-in for the Heyzap ads SDK (namespace Heyzap): what the interstitial, video and
// incentivized ads share. A fetch makes the ad available once Heyzap was started; showing it
// prints one line and uses it up until the next fetch. The listener, if any, is called with
// the states the ad goes through: available, show, hide.
using UnityEngine;

namespace Heyzap
{
    internal class HeyzapAd
    {
        readonly string kind;
        bool available;
        internal HZInterstitialAd.AdDisplayListener Listener;

        internal HeyzapAd(string kind)
        {
            this.kind = kind;
        }

        // Called when EngineHost.Reset() runs.
        internal void Clear()
        {
            available = false;
            Listener = null;
        }

        internal void Fetch()
        {
            if (HeyzapAds.Started)
            {
                available = true;
                Tell("available");
            }
        }

        internal bool IsAvailable()
        {
            return available;
        }

        internal void Show()
        {
            if (available)
            {
                available = false;
                EngineHost.Print("[ads] Heyzap " + kind + " shown");
                Tell("show");
                Tell("hide");
            }
        }

        void Tell(string adState)
        {
            if (Listener != null)
            {
                Listener(adState, "default");
            }
        }
    }
}
