// Unity engine stand-in: WheelCollider; whoever plays the physics sets isGrounded.
namespace UnityEngine
{
	public class WheelCollider : Collider
	{
		public bool isGrounded;
	}
}
