// Part of a stand-in for the Unity 4 engine's API, not the real engine: time, input, stored settings,
// scenes, assets, the screen, the log and sound.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static float m_Delta;
		internal static bool inFixed;
		public static float time { get; private set; }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : m_Delta; } }
		public static float fixedDeltaTime { get; set; }
		public static float timeScale { get; set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			m_Delta = dt * timeScale;
			time += m_Delta;
			realtimeSinceStartup += dt;
			frameCount++;
		}
		internal static void Reset()
		{
			time = 0; m_Delta = 0; realtimeSinceStartup = 0; frameCount = 0;
			fixedDeltaTime = 0.02f; timeScale = 1f; Engine.fixedTime = 0;
		}
	}

	public enum KeyCode { Escape = 27 }

	// The mouse (the phone's touch screen in the game's desktop path) and the Escape key (the phone's back key).
	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool buttonNow, buttonLast, buttonDown, buttonUp;
		internal static readonly HashSet<KeyCode> keysNow = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysLast = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		internal static void BeginFrame()
		{
			buttonDown = buttonNow && !buttonLast;
			buttonUp = !buttonNow && buttonLast;
			buttonLast = buttonNow;
			keysDown = new HashSet<KeyCode>(keysNow.Where(k => !keysLast.Contains(k)));
			keysLast = new HashSet<KeyCode>(keysNow);
		}
		internal static void Reset()
		{
			mouse = Vector3.zero; buttonNow = buttonLast = buttonDown = buttonUp = false;
			keysNow.Clear(); keysLast.Clear(); keysDown.Clear();
		}
		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// Always 0, so no touch is ever seen, where Unity counts the fingers on the screen.
		/// </summary>
		public static int touchCount { get { return 0; } }
		/// <summary>
		/// Only button 0 exists here, so every other button reads false.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && buttonNow; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	// Ints, floats and strings kept in a file that the host names, so a setting survives a restart.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		static string file;

		internal static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				if (p[1] == "int") values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else if (p[1] == "float") values[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[0]] = p[2];
			}
		}
		static void Store(string key, object value)
		{
			values[key] = value;
			// Rewrites the whole file on every set, where Unity writes its prefs at quit or on
			// PlayerPrefs.Save.
			if (file != null) File.WriteAllLines(file, Lines(true));
		}
		internal static IEnumerable<string> Lines(bool typed)
		{
			foreach (KeyValuePair<string, object> p in values)
			{
				string v = p.Value is float ? ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				string type = p.Value is int ? "int" : p.Value is float ? "float" : "string";
				yield return typed ? p.Key + "\t" + type + "\t" + v : p.Key + " = " + v;
			}
		}

		public static void SetInt(string key, int value) { Store(key, value); }
		public static void SetFloat(string key, float value) { Store(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		internal static int level;
		public static int loadedLevel { get { return level; } }
		// The scene that the host registered as this number replaces the running one at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		/// <summary>
		/// Always Android.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Engine.Resource(path); }
	}

	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
	}

	public class AudioClip : Object { }

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	// Plays nothing; an audible sound (listener volume, source volume above 0, not muted) writes "sound: NAME".
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool mute, loop;

		public void Play() { if (clip == null) return; Sound(clip); }
		public void PlayOneShot(AudioClip c) { Sound(c); }
		public void Stop() { }
		public void Pause() { }
		void Sound(AudioClip c)
		{
			if (c != null && AudioListener.volume > 0f && volume > 0f && !mute && live) Engine.Output("sound: " + c.name);
		}
	}
}
