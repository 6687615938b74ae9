namespace Garage
{
	public enum VehicleType
	{
		Car0,
		Car1,
		Car2,
		Car3,
		Car4,
		Car5,
		Car6,
		Car7,
		Car8,
		Car9
	}
}
