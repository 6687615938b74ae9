/*
 * Each test builds a scene, drives its car through the Car facade or engine frames, and checks
 * that the values reach the controller, drivetrain, animators, audio and game manager, including
 * the crash handling that a collision or a stuck car starts.
 */
using ParkingGame.Gameplay;
using UnityEngine;
using Xunit;

public class CarTests
{
	readonly Scene scene = Scene.Build();

	[Fact]
	public void WipersSetBothAnimatorsAndSkipAMissingOne()
	{
		scene.car.Wipers = true;
		Assert.True(scene.car.insideWipers.GetBool("IsOn") && scene.car.outsideWipers.GetBool("IsOn"));
		// With insideWipers gone, switching off must not throw and must still reach the outside
		// animator.
		scene.car.insideWipers = null;
		scene.car.Wipers = false;
		Assert.False(scene.car.outsideWipers.GetBool("IsOn"));
	}

	[Fact]
	public void CanDriveReachesTheController()
	{
		scene.car.CanDrive = false;
		Assert.False(scene.car.CarController.canDrive);
	}

	[Fact]
	public void SteeringSensitivityIsTheControllersOrTheVehiclesOwn()
	{
		scene.car.SteeringSensitivity = 1.5f;
		Assert.Equal(1.5f, scene.car.CarController.steerTime);
		scene.car.CarController.steerTime = 3f;
		Assert.Equal(3f, scene.car.SteeringSensitivity);
		// A Car added on its own, without the scene vehicle's controller, still stores and returns
		// the sensitivity it is given.
		var bareCar = Scene.Add<Car>("BareCar", null);
		bareCar.SteeringSensitivity = 0.7f;
		Assert.Equal(0.7f, bareCar.SteeringSensitivity);
	}

	[Fact]
	public void ManualReverseIsStoredInvertedAndReadsBackAsSet()
	{
		// ManualReverse true is kept as autoReverse false, and the getter inverts it back.
		scene.car.ManualReverse = true;
		Assert.False(scene.car.Drivetrain.autoReverse);
		Assert.True(scene.car.ManualReverse);
	}

	[Fact]
	public void StopEngineStopsDrivingAndTheSound()
	{
		// The first frame starts the engine, so its AudioSource is playing before StopEngine.
		Engine.RunFrames(1, 0.25f);
		Assert.True(scene.car.GetComponent<AudioSource>().isPlaying);
		scene.car.StopEngine();
		Assert.False(scene.car.CarController.canDrive);
		Assert.False(scene.car.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void CollisionTurnsSpeedControlOffAndStartsCrashHandling()
	{
		Engine.RunFrames(1, 0.25f);
		scene.car.CarController.SpeedControl = true;
		// SendMessage calls OnCollisionEnter by name with an empty Collision, as the physics would
		// on contact.
		scene.car.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(scene.car.CarController.SpeedControl);
		Assert.Equal(CrashHandling.CrashContext.Collision, scene.gameManager.CrashContext);
		Assert.Equal(GameState.EndGameScreen, scene.gameManager.GameState);
	}

	/// <summary>
	/// Only the first row crashes: speed 0, no wheel grounded and the recorder recording; a speed
	/// of 3, any grounded wheel or rewinding each prevents the stuck crash.
	/// </summary>
	[Theory]
	[InlineData(0f, false, false, true)]
	[InlineData(3f, false, false, false)]
	[InlineData(0f, true, false, false)]
	[InlineData(0f, false, true, false)]
	public void StuckWatchCrashesOnlyAStillCarWithNoWheelDown(float speed, bool grounded, bool rewinding, bool crashes)
	{
		scene.car.GetComponent<Rigidbody>().velocity = new Vector3(speed, 0f, 0f);
		foreach (var wheel in scene.wheels)
		{
			wheel.isGrounded = grounded;
		}
		scene.recorder.State = rewinding ? GameStateRecorder.RecorderState.Rewinding : GameStateRecorder.RecorderState.Recording;
		// Twenty frames of 0.25 s give the stuck watch 5 seconds of game time.
		Engine.RunFrames(20, 0.25f);
		// Without a crash CrashContext stays null and the game stays started.
		Assert.Equal(crashes ? CrashHandling.CrashContext.StuckCrash : null, scene.gameManager.CrashContext);
		Assert.Equal(!crashes, scene.gameManager.IsGameStarted);
	}

	[Fact]
	public void BlinkersSeatbeltsAndFrontLightsHoldTheirState()
	{
		scene.car.RightBlinkers = scene.car.Seatbelts = true;
		scene.car.FrontLights = 2;
		// LeftBlinkers was never set, so it must still read false.
		Assert.Equal((false, true, true, 2), (scene.car.LeftBlinkers, scene.car.RightBlinkers, scene.car.Seatbelts, scene.car.FrontLights));
	}
}
