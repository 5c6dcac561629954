// Stand-in for the ad service (UnityEngine.Advertisements): no ad is shown. It is initialized
// unless the environment variable NO_ADS is set; Show logs the zone and reports a finished ad.
// Not the ad service; see README.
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
        public static bool isInitialized => Environment.GetEnvironmentVariable("NO_ADS") == null;
        public static bool isReady(string zoneId) => isInitialized;

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("ad: " + zoneId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
