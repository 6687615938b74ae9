using UnityEngine;

public class CarController : MonoBehaviour
{
	public bool SpeedControl { get; set; }
}
