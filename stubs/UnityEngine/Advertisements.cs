// Stand-in for UnityEngine.Advertisements: shows no ad; Show records "ad <placement>" and reports Skipped.
using System;
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
    public class ShowOptions { public Action<ShowResult> resultCallback { get; set; } }
    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Engine.Record("ad " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Skipped);
        }
    }
}
