// The start: does the engine's part (scene loading, the frame loop, touches, keys and physics contacts) from typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Keeps a later Start from adding a second sceneLoaded handler, which would build each scene
	/// twice.
	/// </summary>
	static bool subscribed;

	/// <summary>
	/// End of input falls through to Application.Quit. A false from Do returns at once, because
	/// quitting was then already asked for.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Do(line)) return;
		Application.Quit();
	}

	/// <summary>Loads the scene Splash and runs its first frame.</summary>
	public static void Start()
	{
		// Lets float.Parse read command numbers with a dot, and makes printed floats use one,
		// whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The load, and so the build, happens inside a later Engine.Frame, not in LoadScene.
		if (!subscribed) SceneManager.sceneLoaded += (scene, mode) => Scenes.Build(scene.name);
		subscribed = true;
		Engine.quitRequested = false;
		SceneManager.LoadScene("Splash");
		// This frame performs the load, so Splash is built and started before the first command is
		// read.
		Engine.Frame();
	}

	/// <summary>The object of that name, active or not; an active one first (a prefab's copy is kept under an inactive holder).</summary>
	public static GameObject Find(string name) { return Engine.SceneObjects.Where(g => g.name == name).OrderBy(g => !g.activeInHierarchy).FirstOrDefault(); }

	/// <summary>Runs one command line; false when the program ends.</summary>
	public static bool Do(string line)
	{
		// Text after '#' is dropped, and a null separator splits on any whitespace.
		var words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		if (words[0] == "quit") { Application.Quit(); return false; }
		if (words[0] == "wait")
		{
			// Seconds become 0.02 s frames, rounded with ties to even: wait 1.5 runs 75 frames,
			// while wait 0.01 gives 0.5 and runs none.
			for (int i = (int)Math.Round(float.Parse(words[1]) / Engine.FrameTime); i > 0 && !Engine.quitRequested; i--) Engine.Frame();
			return !Engine.quitRequested;
		}
		if (words[0] == "state")
		{
			Console.WriteLine("scene=" + SceneManager.GetActiveScene().name + " timeScale=" + Time.timeScale + " volume=" + AudioListener.volume + " gravity=" + Physics.gravity);
			return true;
		}
		if (words[0] == "prefs") { Console.WriteLine(words[1] + "=" + PlayerPrefs.GetInt(words[1])); return true; }
		// The name must match a KeyCode member, or Enum.Parse throws.
		if (words[0] == "key") { Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1])); return true; }
		// The remaining commands take an object name as the second word. A third word is looked up
		// too, but only touch, leave and hit treat it as an object.
		var target = Find(words[1]);
		var other = words.Length > 2 ? Find(words[2]) : null;
		if (target == null) { Console.WriteLine("no object " + words[1]); return true; }
		switch (words[0])
		{
			case "show": Console.WriteLine(Show(target)); break;
			// The third word names the method sent to the object.
			case "click": target.SendMessage(words[2]); break;
			case "move": target.transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])); break;
			case "touch":
			case "leave":
			case "hit":
				// The first object receives the message, with the second object's Collider as the
				// other side of the contact.
				var collider = other == null ? null : other.GetComponent<Collider>();
				if (collider == null) Console.WriteLine("no collider on " + words[2]);
				else if (words[0] == "touch") Engine.Touch(target, collider);
				else if (words[0] == "leave") Engine.Leave(target, collider);
				else Engine.Hit(target, collider);
				break;
			default: Console.WriteLine("unknown command " + words[0]); break;
		}
		return !Engine.quitRequested;
	}

	/// <summary>
	/// Builds one line: the name and activity, then a field for each kind of component present, and
	/// the world position last.
	/// </summary>
	public static string Show(GameObject go)
	{
		var s = new StringBuilder(go.name + (go.activeInHierarchy ? " active" : " inactive"));
		if (go.GetComponent<Text>() != null) s.Append(" text=\"" + go.GetComponent<Text>().text + "\"");
		if (go.GetComponent<TextMesh>() != null) s.Append(" text=\"" + go.GetComponent<TextMesh>().text + "\"");
		if (go.GetComponent<Image>() != null) s.Append(" fill=" + go.GetComponent<Image>().fillAmount.ToString("0.###"));
		if (go.GetComponent<Button>() != null) s.Append(" interactable=" + go.GetComponent<Button>().interactable.ToString().ToLower());
		if (go.GetComponent<Slider>() != null) s.Append(" value=" + go.GetComponent<Slider>().value);
		var off = go.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name).ToArray();
		if (off.Length > 0) s.Append(" off=" + string.Join(",", off));
		if (go.GetComponents<AudioSource>().Any(a => a.isPlaying)) s.Append(" playing");
		if (go.GetComponent<CanvasRenderer>() != null) s.Append(" alpha=" + go.GetComponent<CanvasRenderer>().GetAlpha().ToString("0.##"));
		var scale = go.transform.localScale;
		if (scale.x != 1 || scale.y != 1 || scale.z != 1) s.Append(" scale=" + scale);
		var flock = go.GetComponent<FlockController>();
		// childCount counts direct children, so copies that a flock adds show up here.
		if (flock != null) s.Append(" minSpeed=" + flock._minSpeed + " maxSpeed=" + flock._maxSpeed + " children=" + go.transform.childCount);
		return s.Append(" pos=" + go.transform.position).ToString();
	}
}
