using System.Linq;
using UnityEngine;

public class Axles : MonoBehaviour
{
	public int NumberOfWheelsOnGround()
	{
		return GetComponentsInChildren<WheelCollider>().Count(wheel => wheel.isGrounded);
	}
}
