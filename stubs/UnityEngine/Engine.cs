// Stand-in for the Unity engine (not the engine): levels, the frame loop, messages, coroutines and
// triggers, done plainly. The members marked "host side" are for the example, which does the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Host side: the builder of each level by name.</summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		/// <summary>Host side: every object of the level, children included; prefabs are not.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Host side: set once a script has called Quit.</summary>
		public static bool quitCalled;
		public static string loadedLevelName { get; private set; }

		internal static readonly List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static string levelToLoad;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator it;
			public float until;
			public int frame;
		}

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static void Quit() { quitCalled = true; }

		/// <summary>Host side: takes the object and its children out of the level, as a template to clone.</summary>
		public static GameObject Prefab(GameObject template)
		{
			TakeOut(template);
			return template;
		}

		/// <summary>Host side: ends the level and builds the named one now.</summary>
		public static void Load(string name)
		{
			if (!levels.TryGetValue(name, out Action build))
			{
				Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
				return;
			}
			foreach (GameObject g in objects.ToArray()) TakeOut(g);
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			loadedLevelName = name;
			build();
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) Wake(g);
		}

		/// <summary>Host side: runs one frame of 0.02 s.</summary>
		public static void Step()
		{
			Time.frameCount++;
			Component[] live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToArray();
			foreach (Component c in live)
				if (!c.started && Live(c.gameObject))
				{
					c.started = true;
					Call(c, "Start");
				}
			foreach (Component c in live) if (Live(c.gameObject)) Call(c, "FixedUpdate");
			Triggers();
			foreach (Component c in live) if (Live(c.gameObject)) Call(c, "Update");
			StopDeadRoutines();
			foreach (Routine r in routines.ToArray())
				if (routines.Contains(r) && r.frame < Time.frameCount && Due(r.until)) Advance(r);
			foreach (var d in destroys.Where(d => Due(d.at)).ToArray())
			{
				destroys.Remove(d);
				d.obj.transform.parent?.children.Remove(d.obj.transform);
				TakeOut(d.obj);
			}
			Input.pressed = KeyCode.None;
			Input.buttonDown = Input.buttonUp = false;
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>());
		}

		static bool Live(GameObject g) { return g.activeInHierarchy && objects.Contains(g); }

		// Game time is a float of frames, so a wait ends on the frame that reaches it within a rounding.
		static bool Due(float at) { return Time.time >= at - 0.001f; }

		static void TakeOut(GameObject g)
		{
			foreach (Transform t in g.GetComponentsInChildren<Transform>())
				if (objects.Remove(t.gameObject))
					foreach (Component c in t.gameObject.components.Where(c => c.started)) Call(c, "OnDestroy");
		}

		/// <summary>Coroutines stop when their object is destroyed or deactivated.</summary>
		internal static void StopDeadRoutines() { routines.RemoveAll(r => !Live(r.owner.gameObject)); }

		/// <summary>Awake (once) and OnEnable for each active script of the object and its children.</summary>
		internal static void Wake(GameObject g)
		{
			foreach (Transform t in g.GetComponentsInChildren<Transform>())
				if (Live(t.gameObject))
					foreach (Component c in t.gameObject.components.ToArray())
					{
						if (!c.awake)
						{
							c.awake = true;
							Call(c, "Awake");
						}
						Call(c, "OnEnable");
					}
		}

		internal static void Advance(Routine r)
		{
			if (!r.it.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = Time.frameCount;
			r.until = r.it.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		static MethodInfo Method(object target, string name)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>Calls the script's method by name, on any access level; an error is logged and the frame goes on.</summary>
		internal static object Call(Component c, string name, params object[] args)
		{
			try
			{
				return Method(c, name)?.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
				return null;
			}
		}

		internal static bool Send(GameObject g, string name, params object[] args)
		{
			Component[] receivers = g.components.Where(c => Method(c, name) != null).ToArray();
			foreach (Component c in receivers) Call(c, name, args);
			return receivers.Length > 0;
		}

		/// <summary>OnTriggerEnter to both objects where two boxes, one a trigger, start to overlap.</summary>
		static void Triggers()
		{
			Collider[] all = Colliders().ToArray();
			Vector3[] at = all.Select(c => c.transform.position).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (!(a.isTrigger || b.isTrigger) || Enumerable.Range(0, 3).Any(k => Math.Abs(at[i][k] - at[j][k]) >= (a.size[k] + b.size[k]) / 2)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
			touching = now;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		/// <summary>Host side: keeps the prefs in this file, read now and written on each change, or in memory alone when null.</summary>
		public static void KeepIn(string path)
		{
			prefs.Clear();
			file = path;
			if (path != null && System.IO.File.Exists(path))
				foreach (string[] p in System.IO.File.ReadAllLines(path).Select(l => l.Split('\t')))
					prefs[p[0]] = p[1] == "i" ? int.Parse(p[2]) : (object)p[2];
		}

		public static int GetInt(string key, int defaultValue) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue) { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		static void Set(string key, object value)
		{
			prefs[key] = value;
			if (file != null)
				System.IO.File.WriteAllLines(file, prefs.Select(p => p.Key + (p.Value is int ? "\ti\t" : "\ts\t") + p.Value));
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest active box that the ray meets within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Application.Colliders())
			{
				float near = 0, far = maxDistance;
				Vector3 centre = c.transform.position;
				for (int k = 0; k < 3 && near <= far; k++)
				{
					float o = ray.origin[k], d = ray.direction[k], lo = centre[k] - c.size[k] / 2, hi = centre[k] + c.size[k] / 2;
					if (Math.Abs(d) < 1e-6f)
					{
						if (o < lo || o > hi) near = float.MaxValue;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far) continue;
				hitInfo.transform = c.transform;
				maxDistance = near;
			}
			return hitInfo.transform != null;
		}
	}

	public static class Debug
	{
		/// <summary>The editor's gizmo line: nothing to draw here.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
