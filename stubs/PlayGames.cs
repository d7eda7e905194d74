// Stand-in for the sign-in, leaderboard and achievement service (Social and Google Play Games). It
// signs in as willSignIn says, keeps and prints each score and achievement sent, and answers success.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class LocalUser
    {
        public bool willSignIn = true;
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = willSignIn;
            callback(authenticated);
        }
    }

    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        // Each leaderboard's last score and each achievement's progress or steps, by id.
        public static Dictionary<string, double> sent = new Dictionary<string, double>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Send(board, score, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Send(achievementID, progress, callback);
        }

        internal static void Send(string id, double value, Action<bool> callback)
        {
            sent[id] = value;
            Console.WriteLine("sent " + id + ": " + value);
            callback(true);
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            UnityEngine.Social.Send(achievementID, UnityEngine.Social.sent.GetValueOrDefault(achievementID) + steps, callback);
        }
    }
}
