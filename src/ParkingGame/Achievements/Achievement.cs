namespace ParkingGame.Achievements
{
	public class Achievement
	{
		private readonly AchievementName name;

		public Achievement(AchievementName name, int reward, string description)
		{
			this.name = name;
		}

		public string GetAchievementID()
		{
			return name.ToString();
		}
	}
}
