// Unity engine stand-in: Collision, the engine's report of a hit.
namespace UnityEngine
{
	public class Collision
	{
	}
}
