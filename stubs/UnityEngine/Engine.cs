// Stand-in for UnityEngine's player loop, scenes and services (Time, Input, PlayerPrefs,
// Application, Resources, Debug, GUI): the frame loop runs the scripts the way the engine does,
// with sphere colliders for physics. The host registers the scenes and prefabs, then calls Frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		internal static readonly Dictionary<string, GameObject> resources = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static string pending;

		public static string scene { get; private set; }

		public static IEnumerable<GameObject> Active() {
			return objects.Where(o => o.activeInHierarchy).ToList();
		}

		// A fresh start: no objects, scenes, resources, tweens or sounds, time at 0.
		public static void Reset() {
			foreach (GameObject o in objects.ToArray())
				Kill(o);
			scenes.Clear();
			sceneNames.Clear();
			resources.Clear();
			doomed.Clear();
			touching.Clear();
			pending = scene = null;
			Time.time = 0;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
			Input.held.Clear();
			Holoville.HOTween.HOTween.tweens.Clear();
			AudioController.Reset();
		}

		public static void AddScene(string name, int buildIndex, Action build) {
			scenes[name] = build;
			sceneNames[buildIndex] = name;
		}

		public static void AddResource(string name, GameObject prefab) {
			resources[name] = Prefab(prefab);
		}

		// Takes the object and its children out of the scene: Find misses them, their scripts don't run.
		public static GameObject Prefab(GameObject prefab) {
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children)
				Prefab(child.gameObject);
			return prefab;
		}

		internal static void Load(string name) {
			pending = name;
		}

		internal static void Load(int buildIndex) {
			pending = sceneNames[buildIndex];
		}

		internal static GameObject Clone(GameObject original, Transform parent) {
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				if (!(c is Transform))
					c.CopyTo(copy);
			foreach (Transform child in original.transform.children)
				Clone(child.gameObject, copy.transform);
			return copy;
		}

		public static void Frame(float step) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in Active())
				scripts.AddRange(o.components.OfType<MonoBehaviour>());
			foreach (MonoBehaviour m in scripts)
				if (!m.started) {
					m.started = true;
					Call(m, "Start");
				}
			foreach (MonoBehaviour m in scripts)
				if (m.gameObject.activeInHierarchy)
					Call(m, "FixedUpdate");
			Physics();
			foreach (MonoBehaviour m in scripts)
				if (m.gameObject.activeInHierarchy)
					Call(m, "Update");
			Holoville.HOTween.HOTween.Step(Time.deltaTime, step);
			foreach (KeyValuePair<GameObject, float> d in doomed.ToArray())
				if (Time.time >= d.Value) {
					doomed.Remove(d);
					Kill(d.Key);
				}
			if (pending != null) {
				string name = pending;
				pending = null;
				foreach (GameObject o in objects.ToArray())
					if (!Root(o).keep)
						Kill(o);
				touching.Clear();
				scene = name;
				scenes[name]();
			}
		}

		static GameObject Root(GameObject o) {
			return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
		}

		static void Kill(GameObject o) {
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
			objects.Remove(o);
			foreach (Transform child in o.transform.children.ToArray())
				Kill(child.gameObject);
		}

		/// <summary>
		/// Unity's physics steps at a fixed rate and applies gravity, mass and contact response.
		/// Here a Rigidbody simply moves by velocity times this frame's deltaTime, once per Frame,
		/// and solid bodies pass through each other after OnCollisionEnter.
		/// </summary>
		static void Physics() {
			IEnumerable<GameObject> active = Active();
			foreach (GameObject o in active) {
				Rigidbody body = o.rigidbody;
				if (body != null)
					o.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider> colliders = active.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.rigidbody == null && b.rigidbody == null)
						continue;
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius)
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair))
						continue;
					if (a.isTrigger || b.isTrigger) {
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					} else {
						Collision hit = new Collision();
						Send(a.gameObject, "OnCollisionEnter", hit);
						Send(b.gameObject, "OnCollisionEnter", hit);
					}
				}
			touching = now;
		}

		// To each script of the object.
		internal static void Send(GameObject to, string method, params object[] args) {
			foreach (Component c in to.components.ToArray())
				if (c is MonoBehaviour)
					Call(c, method, args);
		}

		// Public or not, as the engine finds them. An exception is logged and the loop goes on.
		static void Call(Component script, string method, params object[] args) {
			Type type = script.GetType();
			string key = type.FullName + "." + method;
			MethodInfo info;
			if (!methods.TryGetValue(key, out info)) {
				info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = info;
			}
			// A handler whose parameter count differs is skipped. So an OnCollisionEnter declared
			// with no parameter never runs here, though Unity calls it.
			if (info == null || info.GetParameters().Length != args.Length)
				return;
			try {
				info.Invoke(script, args);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Q, E }

	public static class Input {
		public static Vector3 acceleration;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}

		public static void SetKey(KeyCode key, bool down) {
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}
	}

	// Kept in a file outside the repository; GLIDER_PREFS names another file.
	public static class PlayerPrefs {
		static Dictionary<string, int> values;
		static string loadedFrom;

		static string FilePath {
			get {
				return Environment.GetEnvironmentVariable("GLIDER_PREFS")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "glider", "playerprefs.txt");
			}
		}

		static Dictionary<string, int> Values {
			get {
				string path = FilePath;
				if (path != loadedFrom) {
					loadedFrom = path;
					values = new Dictionary<string, int>();
					if (File.Exists(loadedFrom))
						foreach (string line in File.ReadAllLines(loadedFrom)) {
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) {
			int value;
			Values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Values[key] = value;
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static void Save() {
			Dictionary<string, int> saved = Values;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
			File.WriteAllLines(loadedFrom, saved.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.Load(name);
		}

		/// <summary>
		/// Unlike Unity's, this returns no AsyncOperation; the scene is swapped at the end of the
		/// current Frame, just as with LoadLevel.
		/// </summary>
		public static void LoadLevelAsync(int index) {
			Engine.Load(index);
		}
	}

	public static class Resources {
		public static Object Load(string path) {
			// An unknown path throws KeyNotFoundException here, where Unity's Resources.Load
			// returns null.
			return Engine.resources[path];
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class GUI {
		public static readonly GUISkin skin = new GUISkin();
	}

	public class GUISkin {
		public readonly GUIStyle box = new GUIStyle();
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) {
		}
	}
}
