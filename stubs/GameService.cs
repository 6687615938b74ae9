// Stand-in of the platform's game service (leaderboards and achievements behind a sign-in; not rebuilt): it keeps and logs what it is handed.
using System.Collections.Generic;
using UnityEngine;

public static class GameService
{
	public static string ShownLeaderboard { get; private set; }

	public static readonly Dictionary<string, float> AchievementProgress = new Dictionary<string, float>();

	public static void ShowLeaderboard(string leaderboardId)
	{
		ShownLeaderboard = leaderboardId;
		Debug.Log("Game service shows leaderboard " + leaderboardId);
	}

	public static void ReportProgress(string achievementId, float percent)
	{
		AchievementProgress[achievementId] = percent;
		Debug.Log("Game service reports " + achievementId + " at " + percent);
	}
}
