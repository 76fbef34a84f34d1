// Stand-in for Game Center through Unity's Social API (UnityEngine.Social, namespaces
// UnityEngine.SocialPlatforms and .GameCenter), not the service: sign-in succeeds unless a test sets
// SignInSucceeds to false; ReportScore keeps the best score of each leaderboard and answers true;
// ShowLeaderboardUI prints the leaderboards.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform { }
}

namespace UnityEngine
{
    public static class Social
    {
        public static bool SignInSucceeds = true;
        public static readonly Dictionary<string, long> Best = new Dictionary<string, long>();
        static readonly LocalUser user = new LocalUser();
        public static SocialPlatforms.ILocalUser localUser => user;

        class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated { get; set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = SignInSucceeds;
                Console.WriteLine("game center: " + (authenticated ? "signed in" : "sign-in failed"));
                callback(authenticated);
            }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Best[board] = Math.Max(score, Best.TryGetValue(board, out long best) ? best : 0);
            Console.WriteLine($"game center: {board} <- {score}");
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("game center leaderboards:");
            foreach (var board in Best) Console.WriteLine($"  {board.Key}: {board.Value}");
        }

        // A restart of the game signs out; the service keeps its scores.
        internal static void Reset() => user.authenticated = false;
    }
}
