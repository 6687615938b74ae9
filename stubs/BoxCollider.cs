// Unity engine stand-in: BoxCollider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
	}
}
