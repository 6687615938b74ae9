using System;
using Garage;
using IAP;
using ParkingGame.Achievements;
using ParkingGame.Gameplay;
using ParkingGame.Settings;
using Performance;
using UnityEngine;

/// <summary>
/// The engine's part: one scene of the game's real components, with fields set as a scene would set them.
/// </summary>
public class Scene
{
	public GameManager gameManager;
	public GameStateRecorder recorder;
	public StoreManager store;
	public GarageConfigDataManager garage;
	public DevicePerformance device;
	public Car car;
	public WheelCollider[] wheels;
	public Component speedControlButton, leaderboardButton, achievementButton;
	public SetGarageVehicleName vehicleName;
	public WaterSurface water;
	public CurrencyMenus commonMenus, endScreenMenus;

	public static Scene Build()
	{
		Engine.Clear();
		var scene = new Scene();
		var managers = new GameObject("Managers");
		scene.gameManager = managers.AddComponent<GameManager>();
		scene.recorder = managers.AddComponent<GameStateRecorder>();
		scene.store = managers.AddComponent<StoreManager>();
		scene.garage = managers.AddComponent<GarageConfigDataManager>();
		scene.device = managers.AddComponent<DevicePerformance>();
		managers.AddComponent<LeaderboardManager>();
		managers.AddComponent<UnityFocusFix>();
		var settings = managers.AddComponent<GameSettings>().levelSettings;
		settings.GameMode = GameMode.Career;
		settings.GameDifficulty = GameDifficulty.Hard;
		settings.VehicleType = VehicleType.Car4;
		settings.LevelName = "Harbor";

		scene.car = Add<Car>("Car", null);
		foreach (var type in new[] { typeof(Drivetrain), typeof(Axles), typeof(SoundController), typeof(TouchScreenCarController), typeof(FlipCheck) })
		{
			scene.car.gameObject.AddComponent(type);
		}
		scene.car.insideWipers = Add<Animator>("InsideWipers", scene.car.transform);
		scene.car.outsideWipers = Add<Animator>("OutsideWipers", scene.car.transform);
		scene.wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			scene.wheels[i] = Add<WheelCollider>("Wheel" + i, scene.car.transform);
			scene.wheels[i].isGrounded = true;
		}

		scene.water = Add<WaterSurface>("Water", null);
		scene.water.lowWater = new GameObject("LowWater");
		scene.water.hqWater = new GameObject("HighQualityWater");

		var ui = Add<MenuManager>("UI", null).transform;
		scene.speedControlButton = Add<SpeedControlCommand>("SpeedControlButton", ui);
		scene.leaderboardButton = Add<OpenCurrentLeaderbordsCommand>("LeaderboardButton", ui);
		scene.achievementButton = Add<RegisterAchievementCommand>("AchievementButton", ui);
		scene.vehicleName = Add<SetGarageVehicleName>("GarageVehicleName", ui);
		scene.vehicleName.label = scene.vehicleName.gameObject.AddComponent<Label>();
		scene.commonMenus = AddCurrencyMenus(ui, CurrencyMenus.CommonEnoughCurrencyMenuName, CurrencyMenus.CommonNotEnoughCurrencyMenuName);
		scene.endScreenMenus = AddCurrencyMenus(ui, CurrencyMenus.EndScreenEnoughCurrencyMenuName, CurrencyMenus.EndScreenNotEnoughCurrencyMenuName);
		return scene;
	}

	// A player's press released on the button.
	public static void Press(Component button) => button.gameObject.SendMessage("OnMouseUpAsButton");

	public static T Add<T>(string name, Transform parent) where T : Component
	{
		var obj = new GameObject(name);
		obj.transform.parent = parent;
		return obj.AddComponent<T>();
	}

	/// <summary>
	/// The two dialogs of one CurrencyMenus, closed.
	/// </summary>
	static CurrencyMenus AddCurrencyMenus(Transform parent, string enoughName, string notEnoughName)
	{
		var menus = Add<CurrencyMenus>(enoughName + "s", parent);
		var enough = (menus.EnoughCurrencyMenu = Add<MenuWindow>(enoughName, menus.transform)).transform;
		menus.unlockCarCurrencyCondition = Add<CurrencyOnlyCondition>("BuyButton", enough);
		menus.unlockCarDisplayIAPCurrencyCount = Add<DisplayIAPCurrencyCost>("Cost", enough);
		menus.vehicleNameTxt = Add<exSpriteFont>("VehicleName", enough);
		menus.imagesParent = new GameObject("Images").transform;
		menus.imagesParent.parent = enough;
		foreach (var type in Enum.GetNames<VehicleType>())
		{
			new GameObject(type).transform.parent = menus.imagesParent;
		}
		var notEnough = (menus.NotEnoughCurrencyMenu = Add<MenuWindow>(notEnoughName, menus.transform)).transform;
		menus.buyCoinsPackIAPCondition = Add<IAPCondition>("PackButton", notEnough);
		menus.notEnoughCurrencyIAPCurrencyCount = Add<DisplayIAPCurrencyCost>("Cost", notEnough);
		foreach (var dialog in new[] { enough, notEnough })
		{
			Add<CloseMenuCommand>("CloseButton", dialog);
			dialog.gameObject.SetActive(false);
		}
		return menus;
	}
}
