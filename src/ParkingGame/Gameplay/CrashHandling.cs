namespace ParkingGame.Gameplay
{
	public static class CrashHandling
	{
		public enum CrashContext
		{
			Collision,
			StuckCrash
		}
	}
}
