namespace ParkingGame.Settings
{
	public enum GameDifficulty
	{
		Easy,
		Normal,
		Hard
	}
}
