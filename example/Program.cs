using System;
using Garage;
using Performance;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scene, runs frames, gives a player's input and prints what each job did.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var scene = Scene.Build();
		var car = scene.car;
		var controller = car.CarController;
		Scene.Press(scene.speedControlButton);
		Console.WriteLine("9. Speed control pressed before the vehicle loaded: " + controller.SpeedControl);
		Engine.RunFrames(1, 0.25f);
		Scene.Press(scene.speedControlButton);
		Console.WriteLine("9. Pressed after it loaded: " + controller.SpeedControl);

		car.Wipers = true;
		Console.WriteLine("1. Wipers on: animators " + car.insideWipers.GetBool("IsOn") + ", " + car.outsideWipers.GetBool("IsOn"));
		car.CanDrive = false;
		Console.WriteLine("2. CanDrive off: controller's canDrive " + controller.canDrive);
		car.CanDrive = true;
		car.SteeringSensitivity = 1.5f;
		Console.WriteLine("3. Steering sensitivity 1.5: steerTime " + controller.steerTime);
		car.ManualReverse = true;
		Console.WriteLine("4. Manual reverse on: autoReverse " + car.Drivetrain.autoReverse + ", reads " + car.ManualReverse);
		car.LeftBlinkers = car.Seatbelts = true;
		Console.WriteLine("8. Left blinkers " + car.LeftBlinkers + ", right " + car.RightBlinkers + ", seatbelts " + car.Seatbelts);

		Scene.Press(scene.leaderboardButton);
		Console.WriteLine("10. Leaderboard shown: " + GameService.ShownLeaderboard);
		Scene.Press(scene.achievementButton);
		Console.WriteLine("11. Achievement01 reported at " + GameService.AchievementProgress["Achievement01"]);
		Console.WriteLine("12. Garage vehicle name with no garage choice: " + scene.vehicleName.label.Text);
		scene.garage.Config.CurrentVehicleType = VehicleType.Car7;
		Console.WriteLine("12. After choosing Car7: " + scene.vehicleName.label.Text);

		var record = new StuntStateRecord();
		Console.WriteLine("17. Stunt record's time before a frame: " + record.FrameTime);
		record.SetRecordValue(Engine.Time, car.GetComponent<FlipCheck>());
		Console.WriteLine("17. After this frame's: " + record.FrameTime);
		Console.WriteLine("18. Water on a " + scene.device.PerformanceClass + " device: high quality " + scene.water.hqWater.activeSelf);
		scene.device.PerformanceClass = DevicePerformanceClass.Slow;
		Console.WriteLine("18. On a Slow one: high quality " + scene.water.hqWater.activeSelf);
		scene.gameManager.gameObject.SendMessage("OnApplicationFocus", false);
		Console.WriteLine("19. Focus lost: coroutines " + Engine.RunningCoroutines);
		Engine.RunFrames(1, 0.25f);
		Console.WriteLine("19. A frame later: " + Engine.RunningCoroutines + " (the stuck watch)");

		foreach (var wheel in scene.wheels)
		{
			wheel.isGrounded = false;
		}
		Engine.RunFrames(20, 0.25f);
		Console.WriteLine("7. Car still, no wheel down, for five seconds: crash handling " + scene.gameManager.CrashContext);
		Console.WriteLine("5. Engine stopped: can drive " + car.CanDrive + ", sound playing " + car.GetComponent<AudioSource>().isPlaying);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Console.WriteLine("6. Collision: speed control " + controller.SpeedControl + ", crash handling " + scene.gameManager.CrashContext);

		CurrencyMenus.SpecificGarageVehicleBought += () => Console.WriteLine("14. SpecificGarageVehicleBought");
		CurrencyMenus.NothingBought += () => Console.WriteLine("16. NothingBought");
		var menus = scene.endScreenMenus;
		scene.store.CurrencyCount = 1200;
		CurrencyMenus.OpenEndScreen(VehicleType.Car5);
		Console.WriteLine("13. End screen offer of Car5 with 1200: not-enough dialog open " + menus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		Scene.Press(menus.buyCoinsPackIAPCondition);
		Console.WriteLine("15. Pack " + menus.buyCoinsPackIAPCondition.itemID + " pressed, billing unpaid: balance " + scene.store.CurrencyCount);
		Scene.Press(menus.NotEnoughCurrencyMenu.GetComponentsInChildren<CloseMenuCommand>()[0]);
		CurrencyMenus.OpenEndScreen(VehicleType.Car5);
		scene.store.CurrencyCount = 3200;
		Console.WriteLine("15. Balance 3200: enough dialog open " + menus.EnoughCurrencyMenu.gameObject.activeSelf + ", shows " + menus.vehicleNameTxt.text);
		Scene.Press(menus.unlockCarCurrencyCondition);
		Console.WriteLine("14. Bought: garage vehicle " + scene.garage.Config.CurrentVehicleType + ", balance " + scene.store.CurrencyCount);
		CurrencyMenus.OpenCommon(VehicleType.Car0);
		CurrencyMenus.OpenCommon(VehicleType.Car1);
		Console.WriteLine("13. Car0 has no item; Car1 with 200: not-enough dialog open " + scene.commonMenus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		CurrencyMenus.CloseAll();
		Console.WriteLine("13. CloseAll: open " + scene.commonMenus.NotEnoughCurrencyMenu.gameObject.activeSelf);
	}
}
