// Stand-in for Unity Ads' monetization API (UnityEngine.Monetization): starting Unity Ads with a
// game id, and placements whose content prints one line when shown and, shown with callbacks,
// finishes (ShowResult.Finished). Nothing is contacted.
using System;

namespace UnityEngine.Monetization
{
    public enum ShowResult { Failed, Skipped, Finished }

    public static class Monetization
    {
        static string gameId;

        static Monetization()
        {
            EngineHost.Resetting += () =>
            {
                isInitialized = false;
                gameId = null;
            };
        }

        // Unity Ads runs on Android and iOS.
        public static bool isSupported
        {
            get
            {
                return Application.platform == RuntimePlatform.Android
                    || Application.platform == RuntimePlatform.IPhonePlayer;
            }
        }

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            Monetization.gameId = gameId;
            isInitialized = true;
        }

        // Content for the placement when Unity Ads was started with a non-empty game id and the
        // placement id is not empty, else null.
        public static PlacementContent GetPlacementContent(string placementId)
        {
            if (isInitialized && !string.IsNullOrEmpty(gameId) && !string.IsNullOrEmpty(placementId))
            {
                return new ShowAdPlacementContent(placementId);
            }
            return null;
        }
    }

    public class PlacementContent
    {
        internal PlacementContent()
        {
        }
    }

    public class ShowAdCallbacks
    {
        public Action<ShowResult> finishCallback;
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        readonly string placementId;
        bool shown;

        internal ShowAdPlacementContent(string placementId)
        {
            this.placementId = placementId;
        }

        public void Show()
        {
            Show(null);
        }

        // Shows the ad once; a second Show on the same content does nothing.
        public void Show(ShowAdCallbacks showAdCallbacks)
        {
            if (shown)
            {
                return;
            }
            shown = true;
            EngineHost.Print("[ads] Unity Ads " + placementId + " shown");
            if (showAdCallbacks != null && showAdCallbacks.finishCallback != null)
            {
                showAdCallbacks.finishCallback(ShowResult.Finished);
            }
        }
    }
}
