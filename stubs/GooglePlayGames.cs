// Stand-in for the Google Play Games plug-in: the leaderboard screen is printed, not shown.
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public void ShowLeaderboardUI(string leaderboardId) => Engine.Say("leaderboard: " + leaderboardId);
    }
}
