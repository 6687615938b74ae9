namespace ParkingGame.Achievements
{
	public enum AchievementName
	{
		Achievement01
	}
}
