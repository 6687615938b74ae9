/*
 * Each test builds a scene and checks one smaller game script: a stunt record taken from a
 * FlipCheck, water that follows the device's performance class, and the focus message handler that
 * runs as a coroutine.
 */
using Performance;
using UnityEngine;
using Xunit;

public class OtherScriptTests
{
	readonly Scene scene = Scene.Build();

	[Fact]
	public void StuntStateRecordHoldsOneFramesStateOfAFlipCheck()
	{
		var flipCheck = scene.car.GetComponent<FlipCheck>();
		flipCheck.flipAngle = 90f;
		flipCheck.BackFlips = new[] { 180f };
		FlipCheck.timeReward = 5f;
		// The parameterless record marks itself unset with a frame time of -1.
		Assert.Equal(-1f, new StuntStateRecord().FrameTime);
		var record = new StuntStateRecord(2.5f, flipCheck);
		// The record copies the time it is given, the check's angle and back-flip table, and the
		// static time reward.
		Assert.Equal((2.5f, 90f, flipCheck.BackFlips, 5f), (record.FrameTime, record.flipAngle, record.backflipsTable, record.timeRewardValue));
	}

	[Fact]
	public void WaterShowsTheQualityOfThePerformanceClassUntilDestroyed()
	{
		Engine.RunFrames(1, 0.25f);
		// After one frame the water's collider is a trigger and the high-quality water is the one
		// shown.
		Assert.True(scene.water.GetComponent<Collider>().isTrigger);
		Assert.True(scene.water.hqWater.activeSelf && !scene.water.lowWater.activeSelf);
		// Changing the performance class swaps the water at once; after Destroy the water stops
		// following and stays low.
		scene.device.PerformanceClass = DevicePerformanceClass.Medium_Slow;
		Assert.True(scene.water.lowWater.activeSelf && !scene.water.hqWater.activeSelf);
		Object.Destroy(scene.water.gameObject);
		scene.device.PerformanceClass = DevicePerformanceClass.Fast;
		Assert.True(scene.water.lowWater.activeSelf);
	}

	[Fact]
	public void FocusMessageRunsAsACoroutineThatEndsAfterOneFrame()
	{
		// Clear leaves no earlier coroutine running, so the counts below belong to this message
		// alone.
		Engine.Clear();
		var focusFix = Scene.Add<UnityFocusFix>("FocusFix", null);
		focusFix.gameObject.SendMessage("OnApplicationFocus", true);
		// The focus message starts one coroutine, and one 0.25-second frame ends it.
		Assert.Equal(1, Engine.RunningCoroutines);
		Engine.RunFrames(1, 0.25f);
		Assert.Equal(0, Engine.RunningCoroutines);
	}
}
