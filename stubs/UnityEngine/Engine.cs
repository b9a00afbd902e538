// A stand-in for Unity's engine, written for this project: frames, scenes, input, rays and the
// player's services. Engine holds the calls that the host (host/, the Unity player's part) makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public double at;
			public IEnumerator steps;
		}

		private static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		internal static List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(GameObject obj, double at)> destroys = new List<(GameObject obj, double at)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static double now;
		internal static float deltaTime;
		internal static object pendingLoad;

		public static IReadOnlyList<GameObject> Objects => scene;

		/// <summary>Registers a scene under the next index.</summary>
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Takes an object out of the scene, to serve as a template (a prefab).</summary>
		public static GameObject Template(GameObject g)
		{
			scene.Remove(g);
			return g;
		}

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void Frame(float dt)
		{
			deltaTime = dt;
			now += dt;
			Wake(scene.ToList());
			List<MonoBehaviour> scripts = scene.Where(g => g.active).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start", null);
			}
			if (Input.mouseDown && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
			{
				hit.transform.gameObject.SendMessage("OnMouseDown", null);
			}
			foreach (MonoBehaviour b in scripts.Where(b => b.gameObject.active))
			{
				Send(b, "Update", null);
			}
			foreach (Routine r in routines.ToList().Where(r => r.at <= now + 1e-6))
			{
				Step(r);
			}
			for (int i = 0; i < destroys.Count; i++)
			{
				if (destroys[i].at <= now + 1e-6)
				{
					Kill(destroys[i].obj);
					destroys.RemoveAt(i--);
				}
			}
			if (pendingLoad != null)
			{
				Load(pendingLoad);
			}
		}

		/// <summary>Destroys the old scene, then builds the new one and wakes its scripts.</summary>
		private static void Load(object level)
		{
			pendingLoad = null;
			int index = level is int i ? i : scenes.FindIndex(s => s.name == (string)level);
			if (index < 0 || index >= scenes.Count)
			{
				Console.Error.WriteLine("Level '" + level + "' couldn't be loaded");
				return;
			}
			scene.ToList().ForEach(Kill);
			destroys.Clear();
			routines.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			scenes[index].build();
			Wake(scene.ToList());
		}

		internal static void Wake(IEnumerable<GameObject> objects)
		{
			foreach (MonoBehaviour b in objects.Where(g => g.active).SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => !b.awake))
			{
				b.awake = true;
				Send(b, "Awake", null);
			}
		}

		private static void Kill(GameObject g)
		{
			if (g.destroyed)
			{
				return;
			}
			g.destroyed = true;
			scene.Remove(g);
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>().Where(b => b.awake))
			{
				Send(b, "OnDestroy", null);
			}
		}

		/// <summary>Calls a script's message if it has one; one that returns IEnumerator runs as a
		/// coroutine. An exception is written to standard error and play goes on, as in Unity.</summary>
		internal static void Send(MonoBehaviour b, string message, object value)
		{
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return;
			}
			try
			{
				if (m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator steps)
				{
					Routine r = new Routine { owner = b, steps = steps };
					routines.Add(r);
					Step(r);
				}
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds resumes it that much later.</summary>
		private static void Step(Routine r)
		{
			bool more = false;
			try
			{
				more = !r.owner.gameObject.destroyed && r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
			if (more)
			{
				r.at = now + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
			}
			else
			{
				routines.Remove(r);
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime => Engine.deltaTime;
	}

	/// <summary>What is pressed, as the host sets it for the frames it runs.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static bool mouseDown;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetButton(string name) => name == "Horizontal" && (held.Contains(KeyCode.LeftArrow) || held.Contains(KeyCode.RightArrow));
	}

	public static class Physics
	{
		/// <summary>The nearest active collider box that the ray (along +z) passes.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject g in Engine.scene.Where(g => g.active && g.GetComponent<Collider>() != null))
			{
				Vector3 p = g.transform.position;
				Vector3 s = g.transform.localScale;
				float front = p.z - s.z / 2;
				if (Math.Abs(ray.origin.x - p.x) <= s.x / 2 && Math.Abs(ray.origin.y - p.y) <= s.y / 2 && front >= ray.origin.z && front - ray.origin.z < best)
				{
					best = front - ray.origin.z;
					hit.transform = g.transform;
					hit.point = new Vector3(ray.origin.x, ray.origin.y, front);
				}
			}
			return hit.transform != null;
		}
	}

	/// <summary>Kept in memory for as long as the program runs.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingLoad = index;
		public static void LoadLevel(string name) => Engine.pendingLoad = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
