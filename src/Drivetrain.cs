using UnityEngine;

public class Drivetrain : MonoBehaviour
{
	public bool autoReverse = true;
}
