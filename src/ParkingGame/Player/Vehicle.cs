using System.Collections;
using ParkingGame.Gameplay;
using UnityEngine;

namespace ParkingGame.Player
{
	/// <summary>
	/// The player's vehicle: whether it may drive, its handling settings, and its crash handling.
	/// </summary>
	[RequireComponent(typeof(Rigidbody))]
	public abstract class Vehicle : MonoBehaviour
	{
		protected bool canDrive = true;

		public virtual bool CanDrive
		{
			get { return canDrive; }
			set { canDrive = value; }
		}

		public virtual float SteeringSensitivity { get; set; }

		public abstract bool ManualReverse { get; set; }

		public float Velocity
		{
			get { return GetComponent<Rigidbody>().velocity.magnitude; }
		}

		public virtual void StopEngine()
		{
			CanDrive = false;
		}

		public virtual void OnVehicleCollision(Collision collision, GameObject carObject)
		{
			GameManager.Instance.StartCrashHandlingProcess(CrashHandling.CrashContext.Collision);
		}

		protected virtual IEnumerator VehicleStuck()
		{
			yield break;
		}

		#region UnityCallbacks

		void Start()
		{
			StartCoroutine(VehicleStuck());
		}

		void OnCollisionEnter(Collision collision)
		{
			OnVehicleCollision(collision, gameObject);
		}

		#endregion
	}
}
