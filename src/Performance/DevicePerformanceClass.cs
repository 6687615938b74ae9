namespace Performance
{
	/// <summary>
	/// Ordered from the slowest.
	/// </summary>
	public enum DevicePerformanceClass
	{
		Slow,
		Medium_Slow,
		Medium,
		Fast
	}
}
