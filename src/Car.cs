/*
 * Adapts the generic Vehicle to a car built from sibling components (drivetrain, axles, sound
 * controller, touch-screen controller), each looked up on the same GameObject on first use and
 * then cached. Overrides pass driving permission, steering time and reverse mode on to those
 * components. A coroutine watches for a slow car with no wheel on the ground and reports a stuck
 * crash.
 */
using System.Collections;
using ParkingGame.Gameplay;
using ParkingGame.Player;
using UnityEngine;

public class Car : Vehicle {
	public bool LeftBlinkers	{ get; set; }
	public bool RightBlinkers	{ get; set; }
	public bool Seatbelts		{ get; set; }	
	public int FrontLights		{ get; set; }
	
	public Animator insideWipers;
	public Animator outsideWipers;
	private bool _wipers;
	/// <summary>
	/// Setting stores the flag and copies it to the "IsOn" parameter of whichever wiper animators
	/// are assigned.
	/// </summary>
	public bool Wipers
	{
		get {
			return _wipers;
		}
		set
		{
			_wipers = value;
			if (insideWipers != null) {
				insideWipers.SetBool ("IsOn", _wipers);
			}
			if (outsideWipers != null) {
				outsideWipers.SetBool ("IsOn", _wipers);
			}
		}
	}

	public override bool CanDrive
	{

		get { return canDrive; }
		// Writes the value to the touch-screen controller's canDrive as well as to the local
		// field.
		set
		{
			CarController.canDrive = value;
			canDrive = value;
		}
	}

	private Drivetrain drivetrain;
	public Drivetrain Drivetrain
	{
		get
		{
			// If the component is absent the cache stays null, so GetComponent runs again on every
			// access.
			if (drivetrain == null)
			{
				drivetrain = GetComponent<Drivetrain>();
			}
			return drivetrain;
		}
	}

	private Axles axles;
	public Axles Axles
	{
		get
		{
			if (axles == null)
			{
				axles = GetComponent<Axles>();
			}
			return axles;
		}
	}

	private SoundController soundController;
	public SoundController SoundController
	{
		get
		{
			if (soundController == null)
			{
				soundController = GetComponent<SoundController>();
			}
			return soundController;
		}
	}

	private TouchScreenCarController carController;
	public TouchScreenCarController CarController
	{
		get
		{
			if (carController == null)
			{
				carController = GetComponent<TouchScreenCarController>();
			}
			return carController;
		}
	}

	
	public override float SteeringSensitivity
	{
		get
		{
			// Reads the controller's steerTime when a controller exists, otherwise the base value;
			// the setter writes both.
			if (CarController)
			{
				return CarController.steerTime;
			}
			return base.SteeringSensitivity;
		}
		set
		{
			base.SteeringSensitivity = value;
			if (CarController)
			{
				CarController.steerTime =  value;
			}
		}
	}

	public override bool ManualReverse
	{
		get {
			// Manual reverse is the inverse of the drivetrain's autoReverse flag.
			return !Drivetrain.autoReverse;
		}
		set
		{
			Drivetrain.autoReverse = !value;
		}
	}

	public override void StopEngine()
	{
		base.StopEngine();
		if (SoundController != null)
		{
			SoundController.Finish();	
		}
	}

	public override void OnVehicleCollision(Collision collision, GameObject carObject)
	{
		CarController.SpeedControl = false;
		base.OnVehicleCollision(collision, carObject);
	}
	
	protected override IEnumerator VehicleStuck()
	{
		// Checked only once, so a recorder that appears later is never queried for rewinding.
		bool recorderNull = GameStateRecorder.Instance == null;
		do
		{
			yield return new WaitForSeconds(2f);
		} while (!GameManager.Instance.IsGameStarted);
		
		// Checks every 0.1 s while the game runs. For example, at velocity 0.3 with no wheels
		// grounded, if the car moves 0.4 units during the 2 s wait, a stuck crash is reported.
		do
		{
			if (Velocity < 0.5f && Axles.NumberOfWheelsOnGround() == 0)
			{
				if (recorderNull || GameStateRecorder.Instance.State != GameStateRecorder.RecorderState.Rewinding)
				{
					var startingPos = transform.position;
					yield return new WaitForSeconds(2f);
					if (Vector3.Distance(startingPos, transform.position) < 1f)
					{
						Debug.Log("[CAR STUCK]");
						GameManager.Instance.StartCrashHandlingProcess(CrashHandling.CrashContext.StuckCrash);
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
		} while (GameManager.Instance.IsGameStarted );
	}
}
