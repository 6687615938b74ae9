using UnityEngine;

public class FlipCheck : MonoBehaviour
{
	public static float timeReward;

	public bool startedChecking;
	public float flipAngle;
	public float barrelAngle;
	public int startHP;
	public float startTime;
	public Vector3 lastForward;
	public Vector3 lastRight;
	public float jumpEndTime;

	public float[] FrontFlips { get; set; }
	public float[] BackFlips { get; set; }
	public float[] Barrels { get; set; }
}
