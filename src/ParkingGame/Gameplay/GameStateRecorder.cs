using UnityEngine;

namespace ParkingGame.Gameplay
{
	public class GameStateRecorder : MonoBehaviour
	{
		public enum RecorderState
		{
			Recording,
			Rewinding
		}

		public static GameStateRecorder Instance { get; private set; }

		public RecorderState State { get; set; }

		void Awake()
		{
			Instance = this;
		}
	}
}
