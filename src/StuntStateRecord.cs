/*
 * Snapshots a FlipCheck's stunt-tracking state at a given frame time as a frame record; build one
 * with a time and a FlipCheck, or create it empty and fill it later through SetRecordValue.
 */
using UnityEngine;

public class StuntStateRecord : IFrameRecord
{
	public bool startedChecking;
	public float flipAngle;
	public float[] frontFlipsTable;
	public float[] backflipsTable;
	public float barrelAngle;
	public float[] barrelsTable;
	public int startHP;
	public float startTime;
	public Vector3 lastForward;
	public Vector3 lastRight;
	public float jumpEndTime;
	public float timeRewardValue;

	public StuntStateRecord() : base()
	{
		// A frame time of -1 marks a record that has not yet been filled from a frame.
		this.FrameTime = -1f;
	}

	public StuntStateRecord(float frameTime, FlipCheck flipCheck) : this()
	{
		SetRecordValue(frameTime, flipCheck);
	}

	public float FrameTime
	{
		get;
		set;
	}

	public void SetRecordValue(float frameTime, FlipCheck flipCheck)
	{
		this.FrameTime = frameTime;

		this.startedChecking = flipCheck.startedChecking;
		this.flipAngle = flipCheck.flipAngle;
		this.frontFlipsTable = flipCheck.FrontFlips;
		this.backflipsTable = flipCheck.BackFlips;
		this.barrelAngle = flipCheck.barrelAngle;
		this.barrelsTable = flipCheck.Barrels;
		this.startHP = flipCheck.startHP;
		this.startTime = flipCheck.startTime;
		this.lastForward = flipCheck.lastForward;
		this.lastRight = flipCheck.lastRight;
		this.jumpEndTime = flipCheck.jumpEndTime;
		// timeReward is read from the FlipCheck type itself, not from the passed instance.
		this.timeRewardValue = FlipCheck.timeReward;
	}
}
