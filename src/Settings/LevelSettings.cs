using Garage;
using ParkingGame.Settings;

namespace Settings
{
	public class LevelSettings
	{
		public GameMode GameMode { get; set; }
		public GameDifficulty GameDifficulty { get; set; }
		public VehicleType VehicleType { get; set; }
		public string LevelName { get; set; }
	}
}
