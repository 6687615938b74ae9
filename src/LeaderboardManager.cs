using Garage;
using ParkingGame.Settings;
using UnityEngine;

public class LeaderboardManager : MonoBehaviour
{
	public static LeaderboardManager Instance { get; private set; }

	/// <summary>
	/// Each mode, difficulty, vehicle and level has a leaderboard of its own.
	/// </summary>
	public void ShowLeaderboard(GameMode mode, GameDifficulty difficulty, VehicleType vehicle, string levelName)
	{
		GameService.ShowLeaderboard(string.Join("_", mode, difficulty, vehicle, levelName));
	}

	void Awake()
	{
		Instance = this;
	}
}
