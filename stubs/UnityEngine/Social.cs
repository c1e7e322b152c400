// Stand-in for UnityEngine's Social API (Game Center): a local player who is signed in once Authenticate runs (it answers true); every call is recorded in the log.
using System;

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated { get; internal set; }
        public void Authenticate(Action<bool> callback) { authenticated = true; Engine.Record("social authenticate"); callback?.Invoke(true); }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.LocalUser localUser { get; } = new SocialPlatforms.LocalUser();
        static Social() => Engine.onReset += () => localUser.authenticated = false;
        public static void ShowAchievementsUI() => Engine.Record("social achievements");
        public static void ShowLeaderboardUI() => Engine.Record("social leaderboard");
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Engine.Record("social progress " + achievementID + " " + progress);
            callback?.Invoke(localUser.authenticated);
        }
    }
}
