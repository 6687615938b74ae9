// Unity engine stand-in: Animator, its bool parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}
}
