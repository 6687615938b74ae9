// Unity engine stand-in: Collider.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}
}
