// Part of a stand-in for the Unity 4 engine's API, not the real engine: nothing is drawn. Renderers,
// materials, meshes and textures keep what is put in them; GUI elements know their screen rectangle;
// the camera is a pinhole projection; animations are named clips with a clock, moving no transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class GUISkin : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public int renderQueue = 2000;
		public Material() { }
		T Get<T>(string key) { object v; return props.TryGetValue(key, out v) ? (T)v : default(T); }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return Get<Vector2>("_MainTex_ST"); } set { props["_MainTex_ST"] = value; } }
		public void SetColor(string propertyName, Color value) { props[propertyName] = value; }
		public Color GetColor(string propertyName) { return props.ContainsKey(propertyName) ? Get<Color>(propertyName) : Color.white; }
		public void SetTexture(string propertyName, Texture value) { props[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName); }
		public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = { new Material() };
		public Material sharedMaterial { get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; } set { sharedMaterials = new[] { value }; } }
		/// <summary>
		/// Gives the shared material itself, unlike Unity, where reading material hands the
		/// renderer its own copy; a change made through it here reaches every renderer that shares
		/// it.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
		/// <summary>
		/// Also the shared array itself, where Unity gives this renderer copies of each material.
		/// </summary>
		public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		List<int[]> subMeshes = new List<int[]> { new int[0] };
		public int[] triangles
		{
			get { return subMeshes.SelectMany(t => t).ToArray(); }
			set { subMeshes = new List<int[]> { value }; }
		}
		public int subMeshCount
		{
			get { return subMeshes.Count; }
			set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (subMeshes.Count > value) subMeshes.RemoveRange(value, subMeshes.Count - value); }
		}
		public int[] GetTriangles(int submesh) { return subMeshes[submesh]; }
		public void SetTriangles(int[] triangles, int submesh) { subMeshCount = Math.Max(subMeshCount, submesh + 1); subMeshes[submesh] = triangles; }
	}
	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// The shared mesh itself, where Unity copies the mesh for this filter on the first read.
		/// </summary>
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	// Alive for its duration after it was made.
	public class ParticleSystem : Component
	{
		public float duration = 1f;
		float start = -1f;
		/// <summary>
		/// The clock starts at the first call, not when the system is made, and withChildren is
		/// ignored; Unity instead reports whether the system or its children still emit or hold
		/// live particles.
		/// </summary>
		public bool IsAlive(bool withChildren) { if (start < 0) start = Time.time; return Time.time - start < duration; }
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
		public virtual Rect GetScreenRect() { return new Rect(0, 0, 0, 0); }
	}

	// The transform's position is the viewport point (0..1); the scaled part is the transform's scale of
	// the screen, centred there, and the pixel inset is added, as Unity 4 places a GUITexture.
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
		}
	}

	// Anchored at its upper left corner; a character is taken as half the font size wide.
	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public Vector2 pixelOffset;
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			string[] lines = (text ?? "").Split('\n');
			float size = fontSize > 0 ? fontSize : 16;
			float w = lines.Max(l => l.Length) * size / 2, h = lines.Length * size;
			return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - h, w, h);
		}
	}

	// A pinhole camera looking along its transform's forward.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f;
		/// <summary>
		/// Read-only here and fixed by the 960 by 640 screen, where Unity lets code set a camera's
		/// aspect.
		/// </summary>
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main
		{
			get { return Engine.Live<Camera>().FirstOrDefault(c => c.go.tag == "MainCamera"); }
		}
		float Tan { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float z = v.z == 0 ? 1e-6f : v.z;
			return new Vector3((1 + v.x / (z * Tan * aspect)) * Screen.width / 2, (1 + v.y / (z * Tan)) * Screen.height / 2, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 v = Direction(position) * position.z;
			return transform.position + transform.rotation * v;
		}
		Vector3 Direction(Vector3 position)
		{
			return new Vector3((position.x / Screen.width * 2 - 1) * Tan * aspect, (position.y / Screen.height * 2 - 1) * Tan, 1f);
		}
	}

	public enum WrapMode { Default = 0, Once = 1 }
	public enum PlayMode { StopSameLayer = 0 }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode = WrapMode.Once;
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, time;
		public WrapMode wrapMode;
		public bool enabled;
		public float length { get { return clip.length; } }
	}

	// Named clips, each with a clock; Play and CrossFade stop the others; a clip that does not loop stops at its end.
	public class Animation : Behaviour, IEnumerable<AnimationState>
	{
		List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode });
		}
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null) { Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in states) if (o != s) o.enabled = false;
			// A clip that is already playing goes on without rewinding, as in Unity.
			if (!s.enabled) s.time = 0;
			s.enabled = true;
			return true;
		}
		public void CrossFade(string animation) { Play(animation); }
		public IEnumerator<AnimationState> GetEnumerator() { return states.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		internal override void Tick(float dt)
		{
			foreach (AnimationState s in states.Where(s => s.enabled))
			{
				s.time += dt * s.speed;
				WrapMode w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time >= s.length && (w == WrapMode.Once || w == WrapMode.Default)) { s.enabled = false; s.time = 0; }
			}
		}
		internal override void CopyTo(Component clone, Func<object, object> remap)
		{
			Animation a = (Animation)clone;
			a.clip = clip; a.wrapMode = wrapMode; a.enabled = enabled;
			a.states = states.Select(s => new AnimationState { name = s.name, clip = s.clip, speed = s.speed, wrapMode = s.wrapMode }).ToList();
		}
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	// Evaluates its keys by straight lines between them, held flat past the ends.
	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		public float Evaluate(float time)
		{
			if (keys == null || keys.Length == 0) return 0;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
				{
					Keyframe a = keys[i - 1], b = keys[i];
					return b.time == a.time ? b.value : a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			return keys[keys.Length - 1].value;
		}
	}
}
