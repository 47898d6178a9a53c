// Stand-in for Unity's player loop and static services: frames, lifecycle, coroutines, invokes, contacts, scenes, time, input, prefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in: it runs frames of 0.02 s and hands in keys and physics contacts.</summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<(GameObject self, Collider other)> contacts = new List<(GameObject, Collider)>();
		internal static double scaledTime, realTime;
		internal static int frame;
		internal static bool loading;
		internal static string pendingScene;
		internal static AsyncOperation pendingOperation;
		internal static string activeScene = "";
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		/// <summary>Set by Application.Quit: the host ends.</summary>
		public static bool quitRequested;

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		public static IEnumerable<GameObject> SceneObjects { get { return objects.ToList(); } }

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.started && b.isEnabled && b.gameObject.activeInHierarchy; }

		/// <summary>
		/// Each frame is exactly 0.02 s and runs FixedUpdate once while time runs. Unity's frames
		/// vary in length, and it runs FixedUpdate as often as its fixed step fits, which can be
		/// several times or none.
		/// </summary>
		public static void Frame()
		{
			frame++;
			down.Clear();
			down.UnionWith(pressed);
			pressed.Clear();
			if (pendingScene == null && pendingOperation != null)
			{
				// An async load takes a few frames while the old scene runs on; progress holds at 0.9 until the switch.
				if (pendingOperation.progress < 0.9f) pendingOperation.progress = Math.Min(0.9f, pendingOperation.progress + 0.3f);
				else pendingScene = pendingOperation.scene;
			}
			if (pendingScene != null) Load();
			realTime += FrameTime;
			scaledTime += FrameTime * Time.timeScale;
			foreach (var b in Behaviours())
				if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
			foreach (var b in Behaviours())
				if (b.awoken && !b.started && !b.destroyed && b.isEnabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			if (Time.timeScale > 0)
			{
				foreach (var b in Behaviours()) if (Runs(b)) b.Call("FixedUpdate");
				contacts.RemoveAll(c => c.self == null || c.other == null);
				foreach (var c in contacts.ToList())
					if (c.self != null && c.other != null && c.self.activeInHierarchy) c.self.SendMessage("OnTriggerStay", c.other);
			}
			foreach (var b in Behaviours()) if (Runs(b)) b.Call("Update");
			foreach (var i in invokes.ToList())
			{
				if (i.owner == null) { invokes.Remove(i); continue; }
				if (scaledTime < i.due - 1e-6) continue;
				if (i.rate < 0) invokes.Remove(i); else i.due += i.rate;
				i.owner.Call(i.method);
			}
			foreach (var c in coroutines.ToList())
			{
				if (!coroutines.Contains(c) || c.frame >= frame) continue;
				if (c.wait is WaitForSeconds && scaledTime < c.until - 1e-6) continue;
				if (c.wait is WaitForSecondsRealtime && realTime < c.until - 1e-6) continue;
				Advance(c);
			}
		}

		static void Wake(MonoBehaviour b)
		{
			b.awoken = true;
			b.Call("Awake");
			if (b.isEnabled && b.gameObject.activeInHierarchy) b.Call("OnEnable");
		}

		/// <summary>An object's activity in the hierarchy changed: Awake/OnEnable at once, or OnDisable with its coroutines stopped.</summary>
		internal static void Activated(GameObject go, bool active)
		{
			foreach (var b in go.GetComponentsInTree().ToList())
			{
				if (b.gameObject.activeInHierarchy != active || b.destroyed) continue;
				if (active && !b.awoken) Wake(b);
				else if (active && b.isEnabled) b.Call("OnEnable");
				else if (!active && b.awoken)
				{
					coroutines.RemoveAll(c => c.owner == b);
					if (b.isEnabled) b.Call("OnDisable");
				}
			}
		}

		static IEnumerable<MonoBehaviour> GetComponentsInTree(this GameObject go)
		{
			return go.components.OfType<MonoBehaviour>().Concat(go.transform.children.ToList().SelectMany(t => t.gameObject.GetComponentsInTree()));
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			if (c.owner == null || !c.routine.MoveNext()) { coroutines.Remove(c); return; }
			c.frame = frame;
			c.wait = c.routine.Current;
			if (c.wait is WaitForSeconds w) c.until = scaledTime + w.seconds;
			if (c.wait is WaitForSecondsRealtime r) c.until = realTime + r.seconds;
		}

		static void Load()
		{
			loading = true;
			foreach (var go in objects.ToList()) if (go.transform.parent == null) Object.Destroy(go);
			coroutines.Clear();
			invokes.Clear();
			contacts.Clear();
			activeScene = pendingScene;
			pendingScene = null;
			try { SceneManager.sceneLoaded?.Invoke(SceneManager.GetActiveScene(), LoadSceneMode.Single); }
			finally { loading = false; }
			if (pendingOperation != null && pendingOperation.scene == activeScene)
			{
				pendingOperation.isDone = true;
				pendingOperation.progress = 1;
				pendingOperation = null;
			}
		}

		public static void PressKey(KeyCode key) { pressed.Add(key); }

		/// <summary>A trigger contact begins: OnTriggerEnter now, OnTriggerStay each physics step until Leave or a destroy.</summary>
		public static void Touch(GameObject self, Collider other)
		{
			if (!self.activeInHierarchy) return;
			// Only self gets OnTriggerEnter here, whereas Unity sends trigger messages to both
			// objects' scripts.
			self.SendMessage("OnTriggerEnter", other);
			contacts.Add((self, other));
		}

		public static void Leave(GameObject self, Collider other)
		{
			contacts.RemoveAll(c => c.self == self && c.other == other);
			self.SendMessage("OnTriggerExit", other);
		}

		/// <summary>
		/// Only self gets OnCollisionEnter here, whereas Unity sends it to both colliding objects.
		/// </summary>
		public static void Hit(GameObject self, Collider other) { self.SendMessage("OnCollisionEnter", new Collision(other)); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		internal static float unscaledDeltaTime { get { return Engine.FrameTime; } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float time) { seconds = time; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		/// <summary>
		/// NextDouble never reaches 1, so max is never returned, whereas Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// Only Escape exists here, whereas Unity's KeyCode also lists the other keys and the mouse and
	/// joystick buttons.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
	}

	public static class Application
	{
		public static void Quit()
		{
			// Quit only saves prefs and raises a flag for the host, whereas Unity's player exits.
			PlayerPrefs.Save();
			Engine.quitRequested = true;
		}
		/// <summary>
		/// Prints the address, whereas Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public enum FullScreenMovieControlMode { Hidden }

	public static class Handheld
	{
		/// <summary>No video device here: prints the movie's name.</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Console.WriteLine("movie: " + path);
			return true;
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, read back at first use.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints are kept here, whereas Unity's PlayerPrefs also stores floats and strings.
		/// </summary>
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (System.IO.File.Exists(File))
						foreach (var line in System.IO.File.ReadAllLines(File).Where(l => l.Contains('=')))
							values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
				}
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save() { System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value)); }
		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			System.IO.File.Delete(File);
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	public class AsyncOperation
	{
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>A load takes effect at the next frame, an async one a few frames later: the old scene's objects go and sceneLoaded lets the host build the new one.</summary>
	public static class SceneManager
	{
		public static Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			// The switch always comes the frame after progress reaches 0.9. Unity's AsyncOperation
			// can hold it back with allowSceneActivation, which is absent here.
			return Engine.pendingOperation = new AsyncOperation { scene = sceneName };
		}
	}
}
