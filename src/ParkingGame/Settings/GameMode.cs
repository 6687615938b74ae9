namespace ParkingGame.Settings
{
	public enum GameMode
	{
		Career,
		TimeAttack
	}
}
