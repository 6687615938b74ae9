// Unity engine stand-in, the player loop: the example and the tests ask it for frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		// Simulated seconds since the start.
		public static float Time { get; private set; }

		public static int RunningCoroutines => routines.Count;

		internal static IEnumerable<Component> ActiveComponents => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components);

		// Each frame: Start on each new active component, then each coroutine whose wait is over goes on.
		public static void RunFrames(int count, float deltaTime)
		{
			for (int i = 0; i < count; i++)
			{
				Time += deltaTime;
				foreach (var behaviour in ActiveComponents.OfType<MonoBehaviour>().Where(b => !b.started).ToArray())
				{
					behaviour.started = true;
					behaviour.Message("Start");
				}
				var due = routines.FindAll(r => r.wake <= Time);
				routines.RemoveAll(due.Contains);
				foreach (var r in due)
				{
					StartCoroutine(r.owner, r.routine);
				}
			}
		}

		// Runs the routine to its next yield: null waits a frame, WaitForSeconds that many seconds.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner && routine.MoveNext())
			{
				routines.Add((owner, routine, Time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
			}
		}

		// Destroys every object, for a new scene.
		public static void Clear()
		{
			foreach (var obj in objects.ToArray())
			{
				if (obj)
				{
					Object.Destroy(obj);
				}
			}
			routines.Clear();
		}
	}
}
