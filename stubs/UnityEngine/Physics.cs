// Part of a stand-in for the Unity 4 engine's API, not the real engine: plain physics. Bodies move
// every fixed step under gravity and drag; colliders are boxes or spheres from their transform; a
// trigger overlap sends OnTriggerEnter to both sides, a solid one OnCollisionEnter, and the moving
// body is pushed out and bounces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool useGravity = true, isKinematic;
		public Vector3 velocity, angularVelocity;
		internal Vector3 force, torque;

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: force += f / mass; break;
				case ForceMode.Acceleration: force += f; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		/// <summary>
		/// Force and Impulse torques are divided by mass here, whereas Unity divides torque by the
		/// body's inertia tensor, so the same torque turns a body at a different rate than in
		/// Unity.
		/// </summary>
		public void AddTorque(Vector3 t, ForceMode mode)
		{
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration) torque += mode == ForceMode.Force ? t / mass : t;
			else angularVelocity += mode == ForceMode.Impulse ? t / mass : t;
		}
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			Vector3 d = transform.position - explosionPosition;
			float k = explosionRadius > 0 ? Mathf.Clamp01(1 - d.magnitude / explosionRadius) : 1f;
			AddForce((d == Vector3.zero ? Vector3.up : d.normalized) * explosionForce * k);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		// The shape in the world: a sphere (centre, radius) or a box (centre, axes, half sizes).
		internal virtual bool Sphere(out Vector3 c, out float r) { c = Vector3.zero; r = 0; return false; }
		internal virtual void Box(out Vector3 c, out Vector3[] axes, out Vector3 half) { Local(Vector3.zero, Vector3.one, out c, out axes, out half); }
		internal void Local(Vector3 center, Vector3 size, out Vector3 c, out Vector3[] axes, out Vector3 half)
		{
			Quaternion q = transform.rotation;
			Vector3 s = transform.lossyScale;
			c = transform.TransformPoint(center);
			axes = new[] { q * Vector3.right, q * Vector3.forward, q * Vector3.up };
			half = new Vector3(Mathf.Abs(size.x * s.x) / 2, Mathf.Abs(size.z * s.z) / 2, Mathf.Abs(size.y * s.y) / 2);
		}
		internal Vector3 Closest(Vector3 p)
		{
			Vector3 c; float r;
			if (Sphere(out c, out r)) { Vector3 d = p - c; return d.magnitude <= r ? p : c + d.normalized * r; }
			Vector3[] axes; Vector3 half;
			Box(out c, out axes, out half);
			Vector3 result = c;
			for (int i = 0; i < 3; i++)
			{
				float e = half[i], t = Mathf.Clamp(Vector3.Dot(p - c, axes[i]), -e, e);
				result += axes[i] * t;
			}
			return result;
		}
		internal float Radius { get { Vector3 c; float r; if (Sphere(out c, out r)) return r; Vector3[] a; Vector3 h; Box(out c, out a, out h); return (h.x + h.y + h.z) / 3; } }
		internal Vector3 Center { get { Vector3 c; float r; if (Sphere(out c, out r)) return c; Vector3[] a; Vector3 h; Box(out c, out a, out h); return c; } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override void Box(out Vector3 c, out Vector3[] axes, out Vector3 half) { Local(center, size, out c, out axes, out half); }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override bool Sphere(out Vector3 c, out float r)
		{
			Vector3 s = transform.lossyScale;
			c = transform.TransformPoint(center);
			r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			return true;
		}
	}
	// A box around its mesh (a unit box without one).
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Unity tests a mesh collider against the mesh's own triangles (or its convex hull when
		/// set convex), not against this box around the vertices.
		/// </summary>
		internal override void Box(out Vector3 c, out Vector3[] axes, out Vector3 half)
		{
			Mesh m = sharedMesh;
			if (m == null) { MeshFilter f = GetComponent<MeshFilter>(); if (f != null) m = f.sharedMesh; }
			if (m == null || m.vertices.Length == 0) { Local(Vector3.zero, Vector3.one, out c, out axes, out half); return; }
			Vector3 min = m.vertices[0], max = m.vertices[0];
			foreach (Vector3 v in m.vertices) { min = new Vector3(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y), Mathf.Min(min.z, v.z)); max = new Vector3(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y), Mathf.Max(max.z, v.z)); }
			Local((min + max) / 2, max - min, out c, out axes, out half);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}
	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public ContactPoint[] contacts;
		public Vector3 relativeVelocity;
		public Transform transform { get { return collider.transform; } }
	}
	/// <summary>
	/// Ray has no members in this stub, unlike Unity's, which carries an origin and a direction.
	/// </summary>
	public struct Ray { }
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		const float Bounce = 0.3f, Skin = 0.01f;
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() { return Engine.Live<Collider>().Where(c => c.enabled).ToList(); }
		static bool Part(Collider c, Rigidbody body) { for (Transform t = c.transform; t != null; t = t.parent) if (t == body.transform) return true; return false; }

		internal static void Step(float dt)
		{
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody b in Engine.Live<Rigidbody>())
			{
				if (b.destroyed) continue;
				// Kinematic bodies neither move nor test contacts here, so they raise no trigger
				// messages, whereas in Unity a kinematic rigidbody entering a trigger does send
				// OnTriggerEnter.
				if (b.isKinematic) { b.force = b.torque = Vector3.zero; continue; }
				b.velocity += (b.force + (b.useGravity ? gravity : Vector3.zero)) * dt;
				b.velocity *= Mathf.Clamp01(1 - b.drag * dt);
				b.angularVelocity += b.torque * dt;
				b.angularVelocity *= Mathf.Clamp01(1 - b.angularDrag * dt);
				b.force = b.torque = Vector3.zero;
				if (b.angularVelocity != Vector3.zero)
					b.transform.rotation = Quaternion.AngleAxis(b.angularVelocity.magnitude * dt * Mathf.Rad2Deg, b.angularVelocity) * b.transform.rotation;
				List<Collider> own = all.Where(c => Part(c, b)).ToList();
				float size = own.Count == 0 ? 1f : Mathf.Max(0.05f, own.Min(c => c.Radius));
				Vector3 move = b.velocity * dt;
				int steps = Mathf.Max(1, Mathf.CeilToInt(move.magnitude / (size * 0.5f)));
				for (int i = 0; i < steps && !b.destroyed; i++)
				{
					b.transform.position += b.velocity * dt / steps;
					Contacts(b, own, all, now);
				}
			}
			touching = now;
		}

		// Sends the messages for what the body's colliders touch; a solid hit pushes the body out and turns
		// its velocity, and it moves on with that velocity for the rest of the step.
		static void Contacts(Rigidbody b, List<Collider> own, List<Collider> all, HashSet<(Collider, Collider)> now)
		{
			foreach (Collider a in own)
				foreach (Collider o in all)
				{
					if (own.Contains(o) || !a.enabled || !o.enabled || a.destroyed || o.destroyed) continue;
					Vector3 ac = a.Center, p = o.Closest(ac);
					Vector3 d = ac - p;
					float r = a.Radius;
					if (d.magnitude > r + Skin) continue;
					var key = (a, o);
					// Only Enter messages are sent; Unity also sends OnTriggerStay, OnTriggerExit,
					// OnCollisionStay and OnCollisionExit, which this stub never does.
					bool entered = !touching.Contains(key) && !now.Contains(key);
					now.Add(key);
					if (a.isTrigger || o.isTrigger)
					{
						if (!entered) continue;
						Engine.SendToObject(a.gameObject, "OnTriggerEnter", o);
						Engine.SendToObject(o.gameObject, "OnTriggerEnter", a);
						continue;
					}
					Vector3 n = d.magnitude > 1e-5f ? d.normalized : (ac - o.Center).normalized;
					if (n == Vector3.zero) n = Vector3.up;
					if (d.magnitude < r) b.transform.position += n * (r - d.magnitude);
					float vn = Vector3.Dot(b.velocity, n);
					Vector3 before = b.velocity;
					if (vn < 0) b.velocity -= n * vn * (1 + Bounce);
					if (!entered) continue;
					Rigidbody ob = o.attachedRigidbody;
					Engine.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { collider = o, rigidbody = ob, relativeVelocity = before, contacts = new[] { new ContactPoint { point = p, normal = n, thisCollider = a, otherCollider = o } } });
					Engine.SendToObject(o.gameObject, "OnCollisionEnter", new Collision { collider = a, rigidbody = b, relativeVelocity = before, contacts = new[] { new ContactPoint { point = p, normal = -n, thisCollider = o, otherCollider = a } } });
					if (a.gameObject != b.gameObject) Engine.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { collider = o, rigidbody = ob, relativeVelocity = before, contacts = new[] { new ContactPoint { point = p, normal = n } } });
				}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity); }
		// The nearest enabled collider (triggers too, as in Unity 4) that the ray meets within the distance;
		// a collider the ray starts inside is not met.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = distance;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				float t; Vector3 n;
				if (!Intersect(c, origin, dir, out t, out n) || t > best) continue;
				best = t; found = true;
				hitInfo = new RaycastHit { point = origin + dir * t, normal = n, distance = t, collider = c };
			}
			return found;
		}

		static bool Intersect(Collider col, Vector3 o, Vector3 d, out float t, out Vector3 n)
		{
			t = 0; n = Vector3.zero;
			Vector3 c; float r;
			if (col.Sphere(out c, out r))
			{
				Vector3 m = o - c;
				float b = Vector3.Dot(m, d), q = Vector3.Dot(m, m) - r * r;
				// A ray that starts inside a collider does not hit it, as in Unity.
				if (q <= 0 || b > 0) return false;
				float disc = b * b - q;
				if (disc < 0) return false;
				t = -b - Mathf.Sqrt(disc);
				n = (o + d * t - c).normalized;
				return true;
			}
			Vector3[] axes; Vector3 half;
			col.Box(out c, out axes, out half);
			float tmin = float.MinValue, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float e = Vector3.Dot(axes[i], c - o), f = Vector3.Dot(axes[i], d);
				if (Mathf.Abs(f) < 1e-7f) { if (Mathf.Abs(e) > half[i]) return false; continue; }
				float t1 = (e - half[i]) / f, t2 = (e + half[i]) / f;
				Vector3 ni = axes[i] * (f > 0 ? -1 : 1);
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tmin) { tmin = t1; n = ni; }
				tmax = Mathf.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			t = tmin;
			return t >= 0;
		}
	}
}
