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
		Console.WriteLine("Speed control pressed before the vehicle loaded: " + controller.SpeedControl);
		Engine.RunFrames(1, 0.25f);
		Scene.Press(scene.speedControlButton);
		Console.WriteLine("Pressed after it loaded: " + controller.SpeedControl);

		car.Wipers = true;
		Console.WriteLine("Wipers on: animators " + car.insideWipers.GetBool("IsOn") + ", " + car.outsideWipers.GetBool("IsOn"));
		car.CanDrive = false;
		Console.WriteLine("CanDrive off: controller's canDrive " + controller.canDrive);
		car.CanDrive = true;
		car.SteeringSensitivity = 1.5f;
		Console.WriteLine("Steering sensitivity 1.5: steerTime " + controller.steerTime);
		car.ManualReverse = true;
		Console.WriteLine("Manual reverse on: autoReverse " + car.Drivetrain.autoReverse + ", reads " + car.ManualReverse);
		car.LeftBlinkers = car.Seatbelts = true;
		Console.WriteLine("Left blinkers " + car.LeftBlinkers + ", right " + car.RightBlinkers + ", seatbelts " + car.Seatbelts);

		Scene.Press(scene.leaderboardButton);
		Console.WriteLine("Leaderboard shown: " + GameService.ShownLeaderboard);
		Scene.Press(scene.achievementButton);
		Console.WriteLine("Achievement01 reported at " + GameService.AchievementProgress["Achievement01"]);
		Console.WriteLine("Garage vehicle name with no garage choice: " + scene.vehicleName.label.Text);
		scene.garage.Config.CurrentVehicleType = VehicleType.Car7;
		Console.WriteLine("After choosing Car7: " + scene.vehicleName.label.Text);

		var record = new StuntStateRecord();
		Console.WriteLine("Stunt record's time before a frame: " + record.FrameTime);
		record.SetRecordValue(Engine.Time, car.GetComponent<FlipCheck>());
		Console.WriteLine("After this frame's: " + record.FrameTime);
		Console.WriteLine("Water on a " + scene.device.PerformanceClass + " device: high quality " + scene.water.hqWater.activeSelf);
		scene.device.PerformanceClass = DevicePerformanceClass.Slow;
		Console.WriteLine("On a Slow one: high quality " + scene.water.hqWater.activeSelf);
		scene.gameManager.gameObject.SendMessage("OnApplicationFocus", false);
		Console.WriteLine("Focus lost: coroutines " + Engine.RunningCoroutines);
		Engine.RunFrames(1, 0.25f);
		Console.WriteLine("A frame later: " + Engine.RunningCoroutines + " (the stuck watch)");

		foreach (var wheel in scene.wheels)
		{
			wheel.isGrounded = false;
		}
		Engine.RunFrames(20, 0.25f);
		Console.WriteLine("Car still, no wheel down, for five seconds: crash handling " + scene.gameManager.CrashContext);
		Console.WriteLine("Engine stopped: can drive " + car.CanDrive + ", sound playing " + car.GetComponent<AudioSource>().isPlaying);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Console.WriteLine("Collision: speed control " + controller.SpeedControl + ", crash handling " + scene.gameManager.CrashContext);

		CurrencyMenus.SpecificGarageVehicleBought += () => Console.WriteLine("SpecificGarageVehicleBought");
		CurrencyMenus.NothingBought += () => Console.WriteLine("NothingBought");
		var menus = scene.endScreenMenus;
		scene.store.CurrencyCount = 1200;
		CurrencyMenus.OpenEndScreen(VehicleType.Car5);
		Console.WriteLine("End screen offer of Car5 with 1200: not-enough dialog open " + menus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		Scene.Press(menus.buyCoinsPackIAPCondition);
		Console.WriteLine("Pack " + menus.buyCoinsPackIAPCondition.itemID + " pressed, billing unpaid: balance " + scene.store.CurrencyCount);
		Scene.Press(menus.NotEnoughCurrencyMenu.GetComponentsInChildren<CloseMenuCommand>()[0]);
		CurrencyMenus.OpenEndScreen(VehicleType.Car5);
		scene.store.CurrencyCount = 3200;
		Console.WriteLine("Balance 3200: enough dialog open " + menus.EnoughCurrencyMenu.gameObject.activeSelf + ", shows " + menus.vehicleNameTxt.text);
		Scene.Press(menus.unlockCarCurrencyCondition);
		Console.WriteLine("Bought: garage vehicle " + scene.garage.Config.CurrentVehicleType + ", balance " + scene.store.CurrencyCount);
		CurrencyMenus.OpenCommon(VehicleType.Car0);
		CurrencyMenus.OpenCommon(VehicleType.Car1);
		Console.WriteLine("Car0 has no item; Car1 with 200: not-enough dialog open " + scene.commonMenus.NotEnoughCurrencyMenu.gameObject.activeSelf);
		CurrencyMenus.CloseAll();
		Console.WriteLine("CloseAll: open " + scene.commonMenus.NotEnoughCurrencyMenu.gameObject.activeSelf);
	}
}
