// The start: the smallest program that plays Unity's part for the game's scripts. It registers a
// builder for each scene, loads scene 0 and runs frames at 50 a second of game time, reading commands
// (one a line) from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Every reply and every engine log line goes here, because Start routes Engine.Output to it;
	/// swap it before Start to capture a run.
	/// </summary>
	public static TextWriter Out = Console.Out;
	/// <summary>
	/// Compared with Engine.SceneLoads after each frame to tell that a scene load happened.
	/// </summary>
	static int seenLoads;
	/// <summary>
	/// Screen managers already announced. An entry stays until the next scene load or until it
	/// compares equal to null, so a screen shown, hidden and shown again is reported only once.
	/// </summary>
	static HashSet<GUIItemsManager> seenScreens = new HashSet<GUIItemsManager>();

	public static void Main(string[] args)
	{
		string prefs = "playerprefs.txt";
		int seed = 0;
		// The bound i + 1 < args.Length means a flag is read only when a value follows it. A
		// trailing flag is ignored, as is any other word; "--seed 7" gives seed 7.
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--prefs") prefs = args[++i];
			else if (args[i] == "--seed") seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
		}
		Start(prefs, seed);
		string line;
		// Stops at end of input or when Run returns false for "quit".
		while ((line = Console.ReadLine()) != null && Run(line)) { }
	}

	// A fresh engine with the scene builders, the stored settings of that file and a fixed seed; scene 0 loaded.
	public static void Start(string prefsFile, int seed)
	{
		// Order matters: both resets come before the builders are registered, and the prefs file
		// and seed are set before LoadLevel, because a builder such as Scene0 reads PlayerPrefs
		// while it builds.
		Engine.Reset();
		NativeSide.Reset();
		Engine.Output = l => Out.WriteLine(l);
		Scenes.Register();
		Engine.UsePrefsFile(prefsFile);
		UnityEngine.Random.seed = seed;
		seenLoads = 0;
		seenScreens.Clear();
		Application.LoadLevel(0);
		// One frame runs at once so the scene line and its first screens are printed before any
		// command is read.
		Frame();
	}

	public static void Frame()
	{
		Engine.Frame();
		// A change in the load count prints "scene N" and forgets the announced screens, so the
		// new scene's screens are all reported afresh.
		if (Engine.SceneLoads != seenLoads) { seenLoads = Engine.SceneLoads; seenScreens.Clear(); Out.WriteLine("scene " + Application.loadedLevel); }
		foreach (GameObject g in Engine.Objects().Where(g => g.activeInHierarchy))
		{
			GUIItemsManager s = g.GetComponent<GUIItemsManager>();
			// Only enabled managers on active objects count; HashSet.Add returns false for one
			// already announced.
			if (s != null && s.enabled && seenScreens.Add(s)) Out.WriteLine("screen " + g.name);
		}
		seenScreens.RemoveWhere(s => s == null);
	}

	/// <summary>
	/// Frames run are seconds / FrameTime rounded; at 50 frames a second, "wait 1" runs 50 frames.
	/// </summary>
	public static void Wait(float seconds) { for (int i = 0; i < Mathf.RoundToInt(seconds / Engine.FrameTime); i++) Frame(); }

	/// <summary>
	/// Each mouse change gets its own frame so the scripts see it.
	/// </summary>
	static void Mouse(Vector3 p, bool down) { Engine.SetMouse(p, down); Frame(); }

	// An active object by name; the one made last when several share it.
	public static GameObject Find(string name, bool gui = false)
	{
		// With gui set, only objects carrying a GUIElement match, which is what Tap needs to read
		// a screen rect.
		return Engine.Objects().LastOrDefault(g => g.name == name && g.activeInHierarchy && (!gui || g.GetComponent<GUIElement>() != null));
	}

	// Runs one command; false once it is "quit".
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		// The text after the command word, spaces kept, so tap and where can take names containing
		// spaces.
		string rest = line.Trim().Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "quit": return false;
			case "wait": Wait(F(w[1])); break;
			case "press": Mouse(new Vector3(F(w[1]), F(w[2])), true); break;
			// The button state is kept, so a move after press is a drag.
			case "move": Mouse(new Vector3(F(w[1]), F(w[2])), Input.GetMouseButton(0)); break;
			case "release": Mouse(Input.mousePosition, false); break;
			// Escape is held for one frame, then released for one frame.
			case "back": Engine.SetKey(KeyCode.Escape, true); Frame(); Engine.SetKey(KeyCode.Escape, false); Frame(); break;
			case "tap": Tap(rest); break;
			case "flick":
				Flick(w[1], F(w[2]), F(w[3]), w.Length > 4 ? F(w[4]) : 0.1f); break;
			case "look": Look(); break;
			case "where": Where(rest); break;
			case "prefs": foreach (string p in Engine.Prefs()) Out.WriteLine(p); break;
			default: Out.WriteLine("unknown command: " + w[0]); break;
		}
		return true;
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Tap(string name)
	{
		GameObject g = Find(name, true);
		if (g == null) { Out.WriteLine("no " + name); return; }
		Rect r = g.GetComponent<GUIElement>().GetScreenRect();
		Vector3 c = new Vector3(r.center.x, r.center.y);
		// The press and the release each last two frames at the element's centre.
		Mouse(c, true); Mouse(c, true); Mouse(c, false); Mouse(c, false);
	}

	// Presses where the camera shows the object, drags by dx, dy pixels over the time, releases.
	public static void Flick(string name, float dx, float dy, float seconds)
	{
		GameObject g = Find(name);
		if (g == null || Camera.main == null) { Out.WriteLine("no " + name); return; }
		Vector3 s = Camera.main.WorldToScreenPoint(g.transform.position);
		// Depth is dropped because a mouse position has none.
		s.z = 0;
		Mouse(s, true);
		// At least one step; 0.1 s at 0.02 s a frame gives 5 steps of dx/5, dy/5 each.
		int n = Mathf.Max(1, Mathf.RoundToInt(seconds / Engine.FrameTime));
		for (int i = 1; i <= n; i++) Mouse(s + new Vector3(dx, dy) * i / n, true);
		// The release is one more frame, at the final point.
		Mouse(s + new Vector3(dx, dy), false);
	}

	public static void Look()
	{
		// The roots are copied to a list before the walk, which prints the tree depth first.
		foreach (GameObject g in Engine.Objects().Where(g => g.transform.parent == null).ToList()) Look(g.transform);
	}
	static void Look(Transform t)
	{
		// An inactive object hides its whole subtree.
		if (!t.gameObject.activeSelf) return;
		GUIText text = t.GetComponent<GUIText>();
		GUITexture tex = t.GetComponent<GUITexture>();
		if (text != null && text.enabled) Out.WriteLine(t.name + ": " + text.text);
		if (tex != null && tex.enabled) Out.WriteLine(t.name + ": [" + (tex.texture == null ? "" : tex.texture.name) + "]");
		for (int i = 0; i < t.childCount; i++) Look(t.GetChild(i));
	}

	public static void Where(string name)
	{
		GameObject g = Find(name);
		if (g == null) { Out.WriteLine("no " + name); return; }
		string line = name + ": position " + g.transform.position;
		// Screen coordinates are printed rounded to whole pixels.
		if (Camera.main != null) { Vector3 s = Camera.main.WorldToScreenPoint(g.transform.position); line += " screen (" + s.x.ToString("F0", CultureInfo.InvariantCulture) + ", " + s.y.ToString("F0", CultureInfo.InvariantCulture) + ")"; }
		if (g.rigidbody != null) line += " velocity " + g.rigidbody.velocity;
		// The first enabled animation state is reported as the clip playing.
		AnimationState clip = g.animation == null ? null : g.animation.FirstOrDefault(a => a.enabled);
		if (clip != null) line += " playing " + clip.name;
		Out.WriteLine(line);
	}
}
