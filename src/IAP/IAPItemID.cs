namespace IAP
{
	/// <summary>
	/// The vehicles' unlock items, then the currency packs.
	/// </summary>
	public enum IAPItemID
	{
		UnlockCar1,
		UnlockCar2,
		UnlockCar3,
		UnlockCar4,
		UnlockCar5,
		UnlockCar6,
		UnlockCar7,
		UnlockCar8,
		UnlockCar9,
		SmallCurrencyPack,
		MediumCurrencyPack,
		LargeCurrencyPack
	}
}
