// Stand-in for Unity Ads: an ad is always ready, showing one prints it, and a video answers with
// the result that it holds (Finished, unless a test sets another).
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady()
        {
            return true;
        }

        public static void Show()
        {
            Console.WriteLine("ad shown");
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("video shown: " + placementId);
            showOptions.resultCallback(result);
        }
    }
}
