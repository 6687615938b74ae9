/*
 * Each test gets a new ButtonTests instance and so a new Scene.Build; it then presses one scene
 * button, or changes the garage's vehicle, and checks the state, log or GameService record that
 * follows.
 */
using System;
using System.IO;
using Garage;
using UnityEngine;
using Xunit;

public class ButtonTests
{
	readonly Scene scene = Scene.Build();

	[Fact]
	public void SpeedControlButtonWorksOnlyAfterTheVehicleLoaded()
	{
		// Pressed before any frame has run, the button leaves SpeedControl off; after one
		// 0.25-second frame the same press turns it on.
		Scene.Press(scene.speedControlButton);
		Assert.False(scene.car.CarController.SpeedControl);
		Engine.RunFrames(1, 0.25f);
		Scene.Press(scene.speedControlButton);
		Assert.True(scene.car.CarController.SpeedControl);
	}

	[Fact]
	public void LeaderboardButtonLogsAndShowsTheCurrentLevelsLeaderboard()
	{
		// Console output goes to a StringWriter only around the press, so the log holds just what
		// the press wrote.
		var console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		Scene.Press(scene.leaderboardButton);
		Console.SetOut(console);
		// The log line and the leaderboard id carry the same four parts, joined by colons in one
		// and underscores in the other.
		Assert.Contains("Career:Hard:Car4:Harbor:", log.ToString());
		Assert.Equal("Career_Hard_Car4_Harbor", GameService.ShownLeaderboard);
	}

	[Fact]
	public void AchievementButtonReportsAchievement01Complete()
	{
		// AchievementProgress is static and outlives each test, so it is emptied before the press.
		GameService.AchievementProgress.Clear();
		Scene.Press(scene.achievementButton);
		Assert.Equal(100f, GameService.AchievementProgress["Achievement01"]);
	}

	[Fact]
	public void GarageVehicleNameFollowsTheGarageUntilDestroyed()
	{
		Engine.RunFrames(1, 0.25f);
		// The label changes as soon as CurrentVehicleType is set, with no further frame; once its
		// object is destroyed it keeps "ARROW" and no longer follows the garage.
		Assert.Equal("PRISM", scene.vehicleName.label.Text);
		scene.garage.Config.CurrentVehicleType = VehicleType.Car1;
		Assert.Equal("ARROW", scene.vehicleName.label.Text);
		UnityEngine.Object.Destroy(scene.vehicleName.gameObject);
		scene.garage.Config.CurrentVehicleType = VehicleType.Car2;
		Assert.Equal("ARROW", scene.vehicleName.label.Text);
	}
}
