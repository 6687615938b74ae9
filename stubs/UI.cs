// Unity engine stand-in: the UnityEngine.UI namespace, which the scripts name and don't call.
namespace UnityEngine.UI
{
	// A namespace is seen from another assembly only through a type in it.
	internal class NamespaceHolder
	{
	}
}
