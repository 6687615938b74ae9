namespace ParkingGame.Achievements
{
	public static class AchievementManager
	{
		public static void ReportAchievement(string achievementID, float percent)
		{
			GameService.ReportProgress(achievementID, percent);
		}
	}
}
