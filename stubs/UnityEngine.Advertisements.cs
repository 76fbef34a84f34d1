// Stand-in for the Unity Ads SDK (namespace UnityEngine.Advertisements), not the ad service: ready
// once initialized while the network is reachable; Show plays the ad at once and calls back
// NextResult, Finished unless a test asks for Skipped or Failed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        public static ShowResult NextResult = ShowResult.Finished;
        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Console.WriteLine("unity ads: initialized " + gameId);
        }

        public static bool IsReady(string placementId) =>
            initialized && Application.internetReachability != NetworkReachability.NotReachable;

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("unity ads: " + placementId + " " + NextResult);
            options.resultCallback?.Invoke(NextResult);
        }

        internal static void Reset()
        {
            initialized = false;
            NextResult = ShowResult.Finished;
        }
    }
}
