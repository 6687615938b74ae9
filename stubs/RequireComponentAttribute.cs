// Unity engine stand-in: RequireComponent, which AddComponent honours.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		public readonly Type type;

		public RequireComponentAttribute(Type type)
		{
			this.type = type;
		}
	}
}
