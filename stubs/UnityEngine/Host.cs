// Stand-in for the Unity player's part: the scene, frames that send Start, FixedUpdate and Update,
// coroutines, fed input, and prefabs kept out of the scene. It does what the engine would and no more.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int resumeFrame;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;

		internal static MonoBehaviour[] Behaviours() =>
			scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		static MonoBehaviour[] Waiting() => Behaviours().Where(b => !b.started && b.enabled).ToArray();

		static bool Live(MonoBehaviour b) => b.enabled && scene.Contains(b.gameObject);

		/// <summary>Runs a coroutine to its next yield, and keeps it while it has more steps.</summary>
		internal static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext()) return;
			var wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = Time.now + (wait?.seconds ?? 0) - 1e-6;
			routine.resumeFrame = frame + 1;
			routines.Add(routine);
		}

		/// <summary>A game object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void Touch(float x, float y, TouchPhase phase) =>
			Input.touches.Add(new Touch { position = new Vector2(x, y), phase = phase });

		public static void Key(KeyCode key) => Input.keys.Add(key);

		/// <summary>Empties the scene, input and time for a new run.</summary>
		public static void Clear()
		{
			scene.Clear();
			routines.Clear();
			Input.touches.Clear();
			Input.keys.Clear();
			Time.now = 0;
			Application.quit = false;
		}

		public static void Frames(int count = 1)
		{
			for (int done = 0; done < count; done++)
			{
				frame++;
				for (var waiting = Waiting(); waiting.Length > 0; waiting = Waiting())
					foreach (var b in waiting)
					{
						b.started = true;
						b.Call("Start");
					}
				foreach (var b in Behaviours().Where(Live)) b.Call("FixedUpdate");
				foreach (var b in Behaviours().Where(Live)) b.Call("Update");
				foreach (var r in routines.ToArray())
					if (!scene.Contains(r.owner.gameObject)) routines.Remove(r);
					else if (Time.now >= r.resumeAt && frame >= r.resumeFrame) Step(r);
				Input.touches.Clear();
				Input.keys.Clear();
				Time.now += Time.deltaTime;
			}
		}
	}
}
