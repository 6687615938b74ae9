namespace ParkingGame.Gameplay
{
	public enum GameState
	{
		Playing,
		EndGameScreen
	}
}
