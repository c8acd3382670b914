// Stand-in for the Unity engine: the player loop, scene loading by build index, time, the
// application, and the host's side (the example and the tests feed input and read what was drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool building;
		static int pendingLevel = -1;
		static List<string> drawing = new List<string> ();

		public static List<string> Drawn { get; private set; } = new List<string> ();
		public static bool Quit { get; internal set; }

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void Register (int index, Action build) { builders[index] = build; }

		public static GameObject Prefab (GameObject go)
		{
			go.prefab = true;
			return go;
		}

		public static void Press (KeyCode key) { Input.Hold (key, 1); }
		public static void Hold (KeyCode key, int frames) { Input.Hold (key, frames); }
		public static void Click (float x, float y) { Input.Click (new Vector2 (x, y)); }

		/// <summary>Every scene object goes, the scene's builder runs, then Awake for its components.</summary>
		public static void Load (int index)
		{
			foreach (var go in objects.ToList ())
				Kill (go);
			objects.Clear ();
			doomed.Clear ();
			Physics.touching.Clear ();
			Application.loadedLevel = index;
			Console.WriteLine ("[scene] " + index);
			building = true;
			try {
				builders[index] ();
			} finally {
				building = false;
			}
			foreach (var c in Components<Component> ().OrderBy (c => c is AudioSource).ToList ())
				Awaken (c);
		}

		/// <summary>Awake for an object made while running; a scene's wait until it is built.</summary>
		internal static void Awaken (Component c)
		{
			if (building || !c.owner.InScene)
				return;
			var mb = c as MonoBehaviour;
			if (mb != null && !mb.awoken) {
				mb.awoken = true;
				Call (mb, "Awake");
			}
			var source = c as AudioSource;
			if (source != null) {
				source.awake = true;
				source.Refresh ();
			}
		}

		static IEnumerable<T> Components<T> () where T : Component
		{
			return objects.Where (g => g.InScene).SelectMany (g => g.components.OfType<T> ()).Where (c => !c.destroyed);
		}

		/// <summary>One frame: physics, Start, Update, due Invokes and coroutines, OnGUI, due destroys,
		/// then a level asked for in this frame.</summary>
		public static void Frame ()
		{
			// deltaTime is fixed at timeScale / 60 here, so a timeScale of 0.5 gives 1/120 s a
			// frame, unlike Unity, where it follows the real time the frame took.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Input.BeginFrame ();
			// Physics runs once a frame over deltaTime, unlike Unity, which steps at a fixed
			// interval as many times as the elapsed time needs.
			Physics.Step (Time.deltaTime);
			var behaviours = Components<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours)
				if (b.Live && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (var b in behaviours)
				if (b.Live && b.started)
					Call (b, "Update");
			foreach (var b in behaviours)
				RunTimers (b);
			drawing = new List<string> ();
			GUI.BeginFrame ();
			foreach (var b in Components<MonoBehaviour> ().ToList ())
				if (b.Live && b.started)
					Call (b, "OnGUI");
			Drawn = drawing;
			foreach (var d in doomed.Where (d => d.Value <= Time.time).ToList ()) {
				doomed.Remove (d);
				Kill (d.Key);
			}
			Input.EndFrame ();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				Load (level);
			}
		}

		static void RunTimers (MonoBehaviour b)
		{
			foreach (var p in b.invokes.Where (p => p.due <= Time.time).ToList ()) {
				if (b.destroyed || !b.invokes.Contains (p))
					continue;
				if (p.repeat > 0)
					p.due += p.repeat;
				else
					b.invokes.Remove (p);
				Call (b, p.method);
			}
			if (b.owner.activeInHierarchy)
				foreach (var r in b.routines.Where (r => r.due <= Time.time).ToList ())
					if (!b.destroyed)
						Step (b, r);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds on game time.</summary>
		internal static void Step (MonoBehaviour b, MonoBehaviour.Routine r)
		{
			try {
				if (!r.steps.MoveNext ()) {
					b.routines.Remove (r);
					return;
				}
				// Any yielded value other than WaitForSeconds waits one frame here, unlike Unity,
				// where yielding a Coroutine waits until it finishes.
				var wait = r.steps.Current as WaitForSeconds;
				r.due = Time.time + (wait != null ? wait.seconds : 1e-4f);
			} catch (Exception e) {
				b.routines.Remove (r);
				Debug.LogException (e);
			}
		}

		internal static void Draw (string line) { drawing.Add (line); }

		internal static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a script's message; an exception is logged and the frame goes on, as in Unity.</summary>
		internal static void Call (MonoBehaviour b, string name, object arg = null)
		{
			MethodInfo m = Method (b.GetType (), name);
			if (m == null)
				return;
			try {
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			doomed.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}

		static void Kill (Object obj)
		{
			if (obj == null)
				return;
			var go = obj as GameObject;
			var c = obj as Component;
			if (go != null) {
				foreach (var child in go.transform.children.ToList ())
					Kill (child.gameObject);
				foreach (var comp in go.components)
					comp.destroyed = true;
				go.transform.SetParentLocal (null);
				objects.Remove (go);
			} else if (c is Transform) {
				return;
			} else if (c != null) {
				c.owner.components.Remove (c);
			}
			obj.destroyed = true;
		}

		internal static void RequestLevel (int index) { pendingLevel = index; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 unless the host sets it, unlike Unity, which reports the real
		/// screen.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer in this stub, unlike Unity, which reports the platform actually
		/// running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) { Host.RequestLevel (index); }
		/// <summary>
		/// Only prints the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("[url] " + url); }

		/// <summary>Prefs are written on quit, as in Unity.</summary>
		public static void Quit ()
		{
			Console.WriteLine ("[quit]");
			PlayerPrefs.Save ();
			Host.Quit = true;
		}

		/// <summary>Writes what the last frame drew, a line each.</summary>
		public static void CaptureScreenshot (string filename, int superSize)
		{
			// Writes text lines and ignores superSize, unlike Unity, which saves an image.
			File.WriteAllLines (filename, Host.Drawn);
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message == null ? "Null" : message.ToString ()); }
		public static void LogError (object message) { Log ("Error: " + message); }
		public static void LogException (Exception e) { Log ("Exception: " + e); }
		/// <summary>Drawn in the editor's scene view only, so nothing happens here.</summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
		/// <summary>Drawn in the editor's scene view only, so nothing happens here.</summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>The device's activity indicator.</summary>
	public static class Handheld
	{
		/// <summary>
		/// Only prints, unlike Unity, which sets the device's indicator.
		/// </summary>
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { Console.WriteLine ("[device] activity indicator style " + style); }
		public static void StartActivityIndicator () { Console.WriteLine ("[device] activity indicator on"); }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, so progress lives on after a restart.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string path;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null) {
					path = Path.GetFullPath ("PlayerPrefs.txt");
					prefs = new Dictionary<string, object> ();
					if (File.Exists (path))
						foreach (var line in File.ReadAllLines (path)) {
							var f = line.Split (new[] { '\t' }, 3);
							prefs[f[1]] = f[0] == "i" ? (object)int.Parse (f[2]) : f[2];
						}
				}
				return prefs;
			}
		}

		public static string GetString (string key) { object v; return Prefs.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetString (string key, string value) { Prefs[key] = value; }
		public static int GetInt (string key) { object v; return Prefs.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { Prefs[key] = value; }
		public static bool HasKey (string key) { return Prefs.ContainsKey (key); }
		public static void DeleteAll () { Prefs.Clear (); }

		public static void Save ()
		{
			File.WriteAllLines (path ?? Path.GetFullPath ("PlayerPrefs.txt"), Prefs.Select (p => (p.Value is int ? "i" : "s") + "\t" + p.Key + "\t" + p.Value));
		}
	}
}
