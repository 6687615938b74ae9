using System.Collections.Generic;
using Garage;

namespace IAP
{
	/// <summary>
	/// The store's data. Car0 is free, so it has no item.
	/// </summary>
	public static class IAPStoreData
	{
		public static readonly Dictionary<VehicleType, IAPItemID> vehiclesToIAPsMap = new Dictionary<VehicleType, IAPItemID>()
		{
			{VehicleType.Car1, IAPItemID.UnlockCar1}, {VehicleType.Car2, IAPItemID.UnlockCar2}, {VehicleType.Car3, IAPItemID.UnlockCar3},
			{VehicleType.Car4, IAPItemID.UnlockCar4}, {VehicleType.Car5, IAPItemID.UnlockCar5}, {VehicleType.Car6, IAPItemID.UnlockCar6},
			{VehicleType.Car7, IAPItemID.UnlockCar7}, {VehicleType.Car8, IAPItemID.UnlockCar8}, {VehicleType.Car9, IAPItemID.UnlockCar9}
		};

		public static readonly Dictionary<IAPItemID, int> currencyCosts = new Dictionary<IAPItemID, int>()
		{
			{IAPItemID.UnlockCar1, 500}, {IAPItemID.UnlockCar2, 1000}, {IAPItemID.UnlockCar3, 1500},
			{IAPItemID.UnlockCar4, 2000}, {IAPItemID.UnlockCar5, 3000}, {IAPItemID.UnlockCar6, 4000},
			{IAPItemID.UnlockCar7, 5000}, {IAPItemID.UnlockCar8, 7500}, {IAPItemID.UnlockCar9, 10000}
		};

		public static readonly Dictionary<IAPItemID, int> packCurrency = new Dictionary<IAPItemID, int>()
		{
			{IAPItemID.SmallCurrencyPack, 1000}, {IAPItemID.MediumCurrencyPack, 5000}, {IAPItemID.LargeCurrencyPack, 15000}
		};

		public static readonly Dictionary<IAPItemID, IAPItemID[]> packVehicles = new Dictionary<IAPItemID, IAPItemID[]>()
		{
			{IAPItemID.SmallCurrencyPack, new IAPItemID[0]},
			{IAPItemID.MediumCurrencyPack, new[] {IAPItemID.UnlockCar5}},
			{IAPItemID.LargeCurrencyPack, new[] {IAPItemID.UnlockCar8, IAPItemID.UnlockCar9}}
		};
	}
}
