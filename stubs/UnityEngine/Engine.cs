// Part of a stand-in for the Unity 4 engine, not the real engine: the player loop and the few entry
// points a host needs to play the engine's part (register scenes, run a frame, set the mouse and keys,
// reset between runs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances the clock by exactly this step, since Frame passes it to
		/// Time.Advance. In Unity, deltaTime instead follows the real time each frame took.
		/// </summary>
		public const float FrameTime = 0.02f;

		// Where Debug.Log, print and sounds go; the host and tests may replace it.
		public static Action<string> Output = Console.WriteLine;
		// Exceptions thrown by the game's code are logged and counted, as Unity does, and play goes on.
		public static int Errors;
		// How many scenes have been loaded so far.
		public static int SceneLoads;

		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static List<GameObject> objects = new List<GameObject>();
		static List<Component> components = new List<Component>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		static List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
		static bool building;
		internal static int pendingLevel = -1;
		internal static float fixedTime;

		public static void RegisterScene(int index, Action build) { scenes[index] = build; }
		public static void AddResource(string name, Object asset) { resources[name] = asset; }
		internal static Object Resource(string name) { Object o; resources.TryGetValue(name, out o); return o; }

		// A template object: it takes no part in the loop and is not found, only instantiated.
		public static GameObject Prefab(string name) { GameObject g = new GameObject(name); g.isPrefab = true; return g; }

		// Every object of the running scene and its prefabs, in creation order.
		public static IEnumerable<GameObject> Objects() { return objects.Where(g => g.InScene); }
		internal static IEnumerable<T> Live<T>() where T : Component { return components.OfType<T>().Where(c => c.live).ToList(); }

		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) g.destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			objects = new List<GameObject>(); components = new List<Component>();
			coroutines = new List<Coroutine>(); invokes = new List<KeyValuePair<float, Action>>();
			destroys = new List<KeyValuePair<float, Object>>();
			scenes.Clear(); resources.Clear();
			pendingLevel = -1; Application.level = 0; SceneLoads = 0; Errors = 0;
			// Each reset restarts Random from seed 0, so every run draws the same numbers. Unity
			// instead starts each run from a different seed.
			Time.Reset(); Input.Reset(); Random.seed = 0;
			Physics.gravity = new Vector3(0, -9.81f, 0); Physics.touching.Clear();
			AudioListener.volume = 1f;
		}

		// The file that PlayerPrefs are kept in, and what it holds, a "key = value" line each.
		public static void UsePrefsFile(string path) { PlayerPrefs.Open(path); }
		public static IEnumerable<string> Prefs() { return PlayerPrefs.Lines(false); }

		public static void SetMouse(Vector3 position, bool down) { Input.mouse = position; Input.buttonNow = down; }
		public static void SetKey(KeyCode key, bool down) { if (down) Input.keysNow.Add(key); else Input.keysNow.Remove(key); }

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void AddedQuiet(Component c) { components.Add(c); }
		internal static void Added(Component c)
		{
			components.Add(c);
			if (!building) Refresh(c);
		}

		// Brings a component's Awake/OnEnable/OnDisable up to date with its object's state.
		internal static void Refresh(Component c)
		{
			if (c.destroyed || building) return;
			GameObject g = c.go;
			bool scene = g.InScene, active = scene && g.activeInHierarchy;
			if (active && !c.awoken) { c.awoken = true; Send(c, "Awake"); }
			Behaviour b = c as Behaviour;
			bool live = active && (b == null || b.enabled) && c.awoken;
			if (live == c.live) return;
			c.live = live;
			Send(c, live ? "OnEnable" : "OnDisable");
		}
		internal static void RefreshTree(GameObject g)
		{
			if (building) return;
			foreach (Component c in g.GetComponentsInChildren<Component>(true)) Refresh(c);
		}

		public static void ScheduleDestroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null)) return;
			destroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				foreach (Transform ch in g.transform.children.ToList()) DestroyNow(ch.go);
				foreach (Component c in g.components.ToList()) if (!(c is Transform)) DestroyNow(c);
				g.transform.destroyed = true;
				if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform);
				g.destroyed = true;
				objects.Remove(g);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is Transform) { if (!comp.go.destroyed) DestroyNow(comp.go); comp.destroyed = true; return; }
				if (comp.live) { comp.live = false; Send(comp, "OnDisable"); }
				if (comp.awoken) Send(comp, "OnDestroy");
				comp.destroyed = true;
				comp.go.components.Remove(comp);
				components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}

		// ---- messages ----
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		// The most-derived method of that name, whatever its access, as Unity finds its messages.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				if (m != null) break;
			}
			methods[key] = m;
			return m;
		}
		internal static void Send(Component c, string message, object arg = null)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo m = FindMethod(c.GetType(), message);
			if (m == null) return;
			Call(() => m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null));
		}
		internal static void Call(Action a)
		{
			try { a(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Errors++;
				string where = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0) ?? "";
				Output(e.GetType().Name + ": " + e.Message + " " + where);
			}
		}
		// Sends a message to every live behaviour of an object (collisions, triggers).
		internal static void SendToObject(GameObject g, string message, object arg)
		{
			foreach (Component c in g.components.ToList()) if (c.live) Send(c, message, arg);
		}
		public static void ApplicationPause(bool paused)
		{
			foreach (Component c in components.ToList()) if (c.live) Send(c, "OnApplicationPause", paused);
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) return t;
			}
			throw new ArgumentException("no component class " + name);
		}

		// ---- coroutines and Invoke ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}
		static void Step(Coroutine co)
		{
			bool more = false;
			Call(() => more = co.routine.MoveNext());
			if (!more) { co.done = true; return; }
			co.wait = co.routine.Current;
			co.frame = Time.frameCount;
			WaitForSeconds w = co.wait as WaitForSeconds;
			if (w != null) co.resumeAt = Time.time + w.seconds;
		}
		internal static void Invoke(MonoBehaviour owner, string name, float time)
		{
			invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () =>
			{
				if (owner.destroyed) return;
				MethodInfo m = FindMethod(owner.GetType(), name);
				// A name with no matching method is skipped here without a word. Unity logs an
				// error for an Invoke it cannot call.
				if (m != null) Call(() => m.Invoke(owner, null));
			}));
		}
		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy || !co.owner.go.InScene) { co.done = true; continue; }
				bool eof = co.wait is WaitForEndOfFrame;
				if (eof != endOfFrame) continue;
				if (co.wait is WaitForSeconds && Time.time < co.resumeAt) continue;
				if (co.wait == null && co.frame == Time.frameCount) continue;
				Coroutine inner = co.wait as Coroutine;
				if (inner != null && !inner.done) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// ---- the frame ----
		public static void Frame()
		{
			Input.BeginFrame();
			Time.Advance(FrameTime);
			StartPending();
			while (fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				fixedTime += Time.fixedDeltaTime;
				Time.inFixed = true;
				foreach (Component c in components.ToList()) if (c.live && c.started) Send(c, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixed = false;
			}
			foreach (Component c in components.ToList())
			{
				if (!c.live) continue;
				if (c.started) Send(c, "Update");
				c.Tick(Time.deltaTime);
			}
			foreach (KeyValuePair<float, Action> i in invokes.Where(i => i.Key <= Time.time).ToList()) { invokes.Remove(i); i.Value(); }
			RunCoroutines(false);
			StartPending();
			RunCoroutines(true);
			foreach (KeyValuePair<float, Object> d in destroys.Where(d => d.Key <= Time.time + 1e-5f).ToList()) { destroys.Remove(d); DestroyNow(d.Value); }
			if (pendingLevel >= 0) LoadScene();
		}
		static void StartPending()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (Component c in components.ToList())
					if (c.live && !c.started && c is MonoBehaviour) { c.started = true; any = true; Send(c, "Start"); }
			}
		}
		static void LoadScene()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			// Every root object is destroyed here and none is kept across the load. Unity keeps
			// objects marked DontDestroyOnLoad.
			foreach (GameObject g in objects.ToList()) if (g.transform.parentT == null) DestroyNow(g);
			objects.Clear(); components.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
			Application.level = level;
			SceneLoads++;
			Action build;
			// The old scene is already gone by this point, so an index with no registered scene
			// leaves an empty scene and still counts in SceneLoads and Application.level. Unity
			// instead logs an error for a level that is not in the build and keeps the current
			// scene.
			if (!scenes.TryGetValue(level, out build)) { Output("no scene " + level); return; }
			building = true;
			try { build(); } finally { building = false; }
			foreach (Component c in components.ToList()) Refresh(c);
		}
	}

	// Instantiate: clones a whole hierarchy with its components and their field values; references
	// into the cloned hierarchy point at the clone.
	static class Cloner
	{
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			Component comp = original as Component;
			GameObject src = comp != null ? comp.go : original as GameObject;
			if (src == null)
			{
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CloneObject(src, null, map);
			root.name = src.name + "(Clone)";
			Func<object, object> remap = null;
			remap = v => Remap(v, map, remap);
			foreach (KeyValuePair<object, object> p in map.ToList())
			{
				Component a = p.Key as Component;
				if (a != null) a.CopyTo((Component)p.Value, remap);
			}
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			Engine.RefreshTree(root);
			return comp != null ? (Object)map[comp] : root;
		}
		static GameObject CloneObject(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag; g.layer = src.layer; g.m_Active = src.m_Active;
			map[src] = g;
			map[src.transform] = g.transform;
			if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				g.components.Add(n);
				map[c] = n;
			}
			foreach (Component c in src.components) if (!(c is Transform) && !c.destroyed) Engine.AddedQuiet((Component)map[c]);
			foreach (Transform ch in src.transform.children) CloneObject(ch.go, g.transform, map);
			return g;
		}
		static object Remap(object v, Dictionary<object, object> map, Func<object, object> remap)
		{
			if (v == null) return null;
			object m;
			if (v is Object && map.TryGetValue(v, out m)) return m;
			Array arr = v as Array;
			if (arr != null)
			{
				Array copy = (Array)arr.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(remap(copy.GetValue(i)), i);
				return copy;
			}
			IList list = v as IList;
			if (list != null && v.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in list) copy.Add(remap(o));
				return copy;
			}
			return v;
		}
		// Copies the fields Unity would serialize: all of the engine's own components' state, and the
		// public or [SerializeField] fields of scripts, plus the enabled flag.
		internal static void CopyFields(Component from, Component to, Func<object, object> remap)
		{
			bool builtIn = from.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				bool scriptPart = !builtIn && t.Assembly != typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					// Public fields marked [NonSerialized] are still copied here, while Unity
					// leaves them at their defaults in the clone. Fields of types Unity cannot
					// serialize, such as dictionaries, are also copied here: Remap hands back the
					// same reference, so the clone shares that object.
					if (scriptPart && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(to, remap(f.GetValue(from)));
				}
			}
		}
	}
}
