// Stand-ins for the two ad services, StartApp's SDK (StartApp) and Unity Ads
// (UnityEngine.Advertisements): no ads are fetched; showing one prints that it was shown.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() => Console.WriteLine("[StartApp] ad loaded");
        public static void showAd() => Console.WriteLine("[StartApp] ad shown");
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>How the viewer leaves the ads: watched to the end, unless a test's own call sets another.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine($"[Unity Ads] {placementId} shown: {result}");
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}
