using System;
using ParkingGame.Player;
using UnityEngine;

namespace ParkingGame.Gameplay
{
	/// <summary>
	/// Loads the scene's vehicle, starts the game and ends it when crash handling starts.
	/// </summary>
	public class GameManager : MonoBehaviour
	{
		private Vehicle vehicle;

		public static GameManager Instance { get; private set; }

		public event Action VehicleLoaded;

		public bool IsGameStarted { get; private set; }

		public GameState GameState { get; private set; }

		public CrashHandling.CrashContext? CrashContext { get; private set; }

		public void StartCrashHandlingProcess(CrashHandling.CrashContext context)
		{
			CrashContext = context;
			vehicle.StopEngine();
			IsGameStarted = false;
			GameState = GameState.EndGameScreen;
		}

		#region UnityCallbacks

		void Awake()
		{
			Instance = this;
		}

		void Start()
		{
			vehicle = FindObjectOfType<Vehicle>();
			VehicleLoaded?.Invoke();
			IsGameStarted = true;
		}

		#endregion
	}
}
