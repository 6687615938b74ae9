// Unity engine stand-in: Object, with the engine's null and truth tests that count a destroyed object as gone.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj) => obj != null;

		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => base.Equals(other);

		public override int GetHashCode() => base.GetHashCode();

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.ActiveComponents.OfType<T>().FirstOrDefault();
		}

		// Destroys the object and its children at once; each component gets OnDestroy.
		public static void Destroy(GameObject obj)
		{
			foreach (Transform child in obj.transform)
			{
				Destroy(child.gameObject);
			}
			obj.transform.parent = null;
			Engine.objects.Remove(obj);
			obj.destroyed = true;
			foreach (var component in obj.components)
			{
				component.Message("OnDestroy");
				component.destroyed = true;
			}
		}
	}
}
