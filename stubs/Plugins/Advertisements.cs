// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached. Ads are supported,
// ready once initialized, and Show ends the video at once and calls the result callback with
// Finished, unless a test sets another result in nextResult.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported = true;
        public static bool isInitialized { get; private set; }
        /// <summary>How the next videos end.</summary>
        public static ShowResult nextResult = ShowResult.Finished;
        /// <summary>How many videos were shown.</summary>
        public static int shownCount;

        /// <summary>The test mode of the first Initialize; later calls change nothing.</summary>
        public static bool testMode;

        public static void Initialize(string gameId, bool mode) { if (!isInitialized) testMode = mode; isInitialized = true; }
        public static bool IsReady() { return isInitialized; }
        public static bool IsReady(string placementId) { return isInitialized; }
        public static void Show() { Show(null, null); }
        public static void Show(string placementId, ShowOptions options)
        {
            shownCount++;
            if (options != null && options.resultCallback != null) options.resultCallback(nextResult);
        }
        public static void Reset() { isInitialized = testMode = false; isSupported = true; nextResult = ShowResult.Finished; shownCount = 0; }
    }
}
