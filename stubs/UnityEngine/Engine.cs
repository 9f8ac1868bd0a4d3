// Stand-in for the Unity engine (not the engine): its player loop, scenes, time, invokes and coroutines,
// saved preferences and input; only the members the scripts call, and the few the host drives it with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Call { public MonoBehaviour owner; public string method; public double due; public float repeat; public bool cancelled; }

		internal class Routine
		{
			public MonoBehaviour owner; public IEnumerator steps; public object wait; public double due; public int frame; public bool stopped;

			public bool Ready()
			{
				if (wait is WaitForSeconds) return Time.timeScale > 0 && due <= now + 1e-6;
				if (wait is AsyncOperation a) return a.isDone;
				return frameCount > frame;
			}

			public bool Step()
			{
				try
				{
					if (!steps.MoveNext()) return false;
					wait = steps.Current;
					frame = frameCount;
					if (wait is WaitForSeconds w) due = now + w.seconds;
					return true;
				}
				catch (Exception e) { Report(e); return false; }
			}
		}

		static readonly List<(string name, Action layout)> scenes = new List<(string, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Call> calls = new List<Call>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		internal static double now;
		static int frameCount, pending = -1;
		static bool laying;

		internal static int loadedLevel = -1;
		public static string loadedLevelName { get { return scenes[loadedLevel].name; } }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>Registers a scene under the next build index with the code that lays it out.</summary>
		public static void AddScene(string name, Action layout) { scenes.Add((name, layout)); }

		internal static int SceneIndex(string name)
		{
			int i = scenes.FindIndex(s => s.name == name);
			if (i < 0) throw new ArgumentException("No scene named " + name);
			return i;
		}

		internal static void Request(int index) { pending = index; }

		public static void LoadPending()
		{
			if (pending < 0) return;
			int p = pending;
			pending = -1;
			LoadNow(p);
		}

		public static void LoadNow(string name) { LoadNow(SceneIndex(name)); }

		/// <summary>Destroys the open scene, then lays out the scene and wakes its objects.</summary>
		public static void LoadNow(int index)
		{
			var layout = scenes[index].layout;
			// Scripts of the old scene get only OnDisable. This stub never sends OnDestroy, while
			// Unity sends it to awoken scripts when their scene unloads.
			foreach (var s in scripts.ToList()) if (s.on) { s.on = false; Send(s, "OnDisable"); }
			foreach (var o in objects) { o.destroyed = true; o.components.ForEach(c => c.destroyed = true); }
			objects.Clear(); scripts.Clear(); calls.Clear(); routines.Clear(); loads.Clear(); contacts.Clear();
			loadedLevel = index;
			Console.WriteLine("Scene: " + scenes[index].name);
			laying = true;
			try { layout(); } finally { laying = false; }
			foreach (var s in scripts.ToList()) Sync(s);
			StartPending();
		}

		/// <summary>One frame of 0.02 s scaled time: Start, physics, Update, invokes, coroutines, loading.</summary>
		public static void Frame()
		{
			StartPending();
			frameCount++;
			now += Time.deltaTime;
			if (Time.timeScale > 0) Physics.Step(ref contacts);
			foreach (var s in scripts.ToList()) if (s.on && s.started) Send(s, "Update");
			if (Time.timeScale > 0)
				foreach (var c in calls.OrderBy(c => c.due).ToList())
				{
					if (c.cancelled || c.due > now + 1e-6) continue;
					if (c.repeat < 0) calls.Remove(c); else c.due += c.repeat;
					Send(c.owner, c.method);
				}
			foreach (var r in routines.ToList())
				if (!r.stopped && r.Ready() && !r.Step()) routines.Remove(r);
			foreach (var a in loads.ToList()) a.Advance();
			LoadPending();
		}

		static void StartPending()
		{
			foreach (var s in scripts.ToList()) if (s.on && !s.started) { s.started = true; Send(s, "Start"); }
		}

		/// <summary>Sends Awake, OnEnable and OnDisable as the script's object and the script turn on and off.</summary>
		internal static void Sync(MonoBehaviour s)
		{
			if (laying || s.destroyed) return;
			bool active = s.gameObject.activeInHierarchy;
			if (active && !s.awoken) { s.awoken = true; Send(s, "Awake"); }
			bool on = active && s.enabled && s.awoken;
			if (on == s.on) return;
			s.on = on;
			Send(s, on ? "OnEnable" : "OnDisable");
			if (!active) s.StopAllCoroutines();
		}

		/// <summary>A script's method by name, whatever its access, as the engine finds messages.</summary>
		public static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>Calls a script's method by name, whatever its access; false when it has none.</summary>
		internal static bool Send(MonoBehaviour s, string name, object arg = null)
		{
			var m = Method(s.GetType(), name);
			if (m == null) return false;
			try { m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}

		static void Report(Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame here is a fixed 0.02 s before scaling, so "run 1" is 50 frames; Unity's
		/// deltaTime follows the real frame rate.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A background scene load: it reaches 0.9 over a few frames, and switches once activation is allowed.</summary>
	public class AsyncOperation
	{
		internal int scene;
		public bool allowSceneActivation = true;
		public float progress { get; private set; }
		public bool isDone { get; private set; }

		internal void Advance()
		{
			if (progress < 0.9f) progress = Math.Min(0.9f, progress + 0.3f);
			else if (allowSceneActivation) { progress = 1; isDone = true; Engine.Request(scene); }
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// This stub draws nothing; Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		/// <summary>
		/// This stub only prints the link; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
		public static void LoadLevel(string name) { Engine.Request(Engine.SceneIndex(name)); }
		public static void LoadLevel(int index) { Engine.Request(index); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var a = new AsyncOperation { scene = Engine.SceneIndex(name) };
			Engine.loads.Add(a);
			return a;
		}
	}

	/// <summary>Held in memory; the host loads it from a file and saves it back. A key keeps its type.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static string path;

		public static IEnumerable<KeyValuePair<string, object>> All { get { return prefs; } }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }

		// A line a key: its type, its name and its value, tab-separated.
		public static void Load(string file)
		{
			path = file;
			prefs.Clear();
			if (!File.Exists(file)) return;
			foreach (var line in File.ReadAllLines(file))
			{
				var p = line.Split('\t');
				if (p.Length != 3) continue;
				prefs[p[1]] = p[0] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[0] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}

		public static void Save()
		{
			if (path == null) return;
			File.WriteAllLines(path, prefs.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string")
				+ "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>
		/// An axis the host never set reads 0 in this stub; Unity throws for an axis that is not
		/// set up in its input manager.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out var v) ? v : 0; }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
