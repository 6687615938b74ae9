// Unity engine stand-in: Rigidbody; whoever plays the physics sets velocity.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
}
