// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements); not its own code. It reaches no ad
// network: no ad is ever ready, unless a test makes one ready and says how watching it will end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static ShowResult? ready;

        public static void Initialize(string gameId)
        {
            Debug.Log("Unity Ads initialised for " + gameId);
        }

        public static bool IsReady(string placementId)
        {
            return ready != null;
        }

        /// <summary>Shows the ready ad and hands how it ended to the result callback.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult end = ready ?? ShowResult.Failed;
            ready = null;
            Debug.Log("Unity Ads " + placementId + " shown: " + end);
            options.resultCallback?.Invoke(end);
        }

        /// <summary>For tests only: makes one ad ready that ends as said when shown.</summary>
        public static void MakeReadyForTest(ShowResult end)
        {
            ready = end;
        }
    }
}
