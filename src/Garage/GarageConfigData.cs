using System;

namespace Garage
{
	/// <summary>
	/// The garage's choice; until the player picks one, the current vehicle is no defined type (-1).
	/// </summary>
	public class GarageConfigData
	{
		private VehicleType currentVehicleType = (VehicleType)(-1);

		public event Action<VehicleType> CurrentGarageVehicleTypeChanged;

		public VehicleType CurrentVehicleType
		{
			get { return currentVehicleType; }
			set
			{
				if (currentVehicleType != value)
				{
					currentVehicleType = value;
					CurrentGarageVehicleTypeChanged?.Invoke(value);
				}
			}
		}
	}
}
