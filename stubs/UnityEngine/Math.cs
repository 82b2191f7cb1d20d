// Part of a stand-in for the Unity 4 engine's API (vectors, quaternions, matrices, colours, rects, Mathf, Random); not the real engine.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt((double)x * x + (double)y * y); } }

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return dx * dx + dy * dy < 9.99999944E-11f;
		}

		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override bool Equals(object other)
		{
			if (!(other is Vector2)) return false;
			Vector2 v = (Vector2)other;
			return x.Equals(v.x) && y.Equals(v.y);
		}

		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			this.z = 0f;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return x;
					case 1: return y;
					case 2: return z;
					default: throw new IndexOutOfRangeException("Invalid Vector3 index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: x = value; break;
					case 1: y = value; break;
					case 2: z = value; break;
					default: throw new IndexOutOfRangeException("Invalid Vector3 index!");
				}
			}
		}

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public float magnitude { get { return (float)Math.Sqrt((double)x * x + (double)y * y + (double)z * z); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				if (m > 1E-05f) return new Vector3(x / m, y / m, z / m);
				return zero;
			}
		}

		public void Normalize()
		{
			this = normalized;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Angle in degrees (0..180) between two directions.
		public static float Angle(Vector3 from, Vector3 to)
		{
			float d = Dot(from.normalized, to.normalized);
			if (d > 1f) d = 1f;
			if (d < -1f) d = -1f;
			return (float)Math.Acos(d) * Mathf.Rad2Deg;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 diff = target - current;
			float m = diff.magnitude;
			if (m <= maxDistanceDelta || m == 0f) return target;
			return current + diff / m * maxDistanceDelta;
		}

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return (a - b).sqrMagnitude < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object other)
		{
			if (!(other is Vector3)) return false;
			Vector3 v = (Vector3)other;
			return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Hamilton product in double precision: the result applies b first, then a.
		static void Mul(double ax, double ay, double az, double aw, double bx, double by, double bz, double bw,
			out double rx, out double ry, out double rz, out double rw)
		{
			rw = aw * bw - ax * bx - ay * by - az * bz;
			rx = aw * bx + ax * bw + ay * bz - az * by;
			ry = aw * by - ax * bz + ay * bw + az * bx;
			rz = aw * bz + ax * by - ay * bx + az * bw;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			double rx, ry, rz, rw;
			Mul(a.x, a.y, a.z, a.w, b.x, b.y, b.z, b.w, out rx, out ry, out rz, out rw);
			return new Quaternion((float)rx, (float)ry, (float)rz, (float)rw);
		}

		// Rotates the point v by q: v + 2w(u x v) + 2 u x (u x v), with u the vector part of q.
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double ux = q.x, uy = q.y, uz = q.z, w = q.w;
			double cx = uy * v.z - uz * v.y;
			double cy = uz * v.x - ux * v.z;
			double cz = ux * v.y - uy * v.x;
			double ccx = uy * cz - uz * cy;
			double ccy = uz * cx - ux * cz;
			double ccz = ux * cy - uy * cx;
			return new Vector3(
				(float)(v.x + 2.0 * (w * cx + ccx)),
				(float)(v.y + 2.0 * (w * cy + ccy)),
				(float)(v.z + 2.0 * (w * cz + ccz)));
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double len = Math.Sqrt((double)axis.x * axis.x + (double)axis.y * axis.y + (double)axis.z * axis.z);
			if (len < 1E-06) return identity;
			double half = angle * (Math.PI / 180.0) * 0.5;
			double s = Math.Sin(half) / len;
			return new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(half));
		}

		// Unity order: rotate about Z, then X, then Y (q = qY * qX * qZ); angles in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			double k = Math.PI / 180.0 * 0.5;
			double sx = Math.Sin(x * k), cx = Math.Cos(x * k);
			double sy = Math.Sin(y * k), cy = Math.Cos(y * k);
			double sz = Math.Sin(z * k), cz = Math.Cos(z * k);
			double tx, ty, tz, tw, rx, ry, rz, rw;
			Mul(0, sy, 0, cy, sx, 0, 0, cx, out tx, out ty, out tz, out tw);
			Mul(tx, ty, tz, tw, 0, 0, sz, cz, out rx, out ry, out rz, out rw);
			return new Quaternion((float)rx, (float)ry, (float)rz, (float)rw);
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		static float WrapDegrees(double deg)
		{
			double a = deg % 360.0;
			if (a < 0) a += 360.0;
			float f = (float)a;
			if (f >= 360f) f = 0f;
			return f;
		}

		public Vector3 eulerAngles
		{
			get
			{
				double n = (double)x * x + (double)y * y + (double)z * z + (double)w * w;
				if (n < 1E-12) return Vector3.zero;
				double s = 2.0 / n;
				// Rotation matrix elements needed (row, column).
				double m00 = 1.0 - s * ((double)y * y + (double)z * z);
				double m01 = s * ((double)x * y - (double)w * z);
				double m02 = s * ((double)x * z + (double)w * y);
				double m10 = s * ((double)x * y + (double)w * z);
				double m11 = 1.0 - s * ((double)x * x + (double)z * z);
				double m12 = s * ((double)y * z - (double)w * x);
				double m22 = 1.0 - s * ((double)x * x + (double)y * y);
				// With R = Ry * Rx * Rz: m12 = -sin(ex), m02/m22 give ey, m10/m11 give ez.
				double sinX = -m12;
				if (sinX > 1.0) sinX = 1.0;
				if (sinX < -1.0) sinX = -1.0;
				double ex = Math.Asin(sinX);
				double ey, ez;
				if (Math.Abs(sinX) < 0.999999)
				{
					ey = Math.Atan2(m02, m22);
					ez = Math.Atan2(m10, m11);
				}
				else
				{
					// Gimbal lock: put the whole turn about the vertical into Y.
					ez = 0.0;
					ey = sinX > 0 ? Math.Atan2(m01, m00) : Math.Atan2(-m01, m00);
				}
				double r = 180.0 / Math.PI;
				return new Vector3(WrapDegrees(ex * r), WrapDegrees(ey * r), WrapDegrees(ez * r));
			}
			set
			{
				this = Euler(value);
			}
		}

		// Quaternion from an orthonormal basis given as the columns of a rotation matrix.
		static Quaternion FromBasis(Vector3 xa, Vector3 ya, Vector3 za)
		{
			double m00 = xa.x, m10 = xa.y, m20 = xa.z;
			double m01 = ya.x, m11 = ya.y, m21 = ya.z;
			double m02 = za.x, m12 = za.y, m22 = za.z;
			double trace = m00 + m11 + m22;
			double qx, qy, qz, qw;
			if (trace > 0)
			{
				double s = Math.Sqrt(trace + 1.0) * 2.0;
				qw = 0.25 * s;
				qx = (m21 - m12) / s;
				qy = (m02 - m20) / s;
				qz = (m10 - m01) / s;
			}
			else if (m00 > m11 && m00 > m22)
			{
				double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
				qw = (m21 - m12) / s;
				qx = 0.25 * s;
				qy = (m01 + m10) / s;
				qz = (m02 + m20) / s;
			}
			else if (m11 > m22)
			{
				double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
				qw = (m02 - m20) / s;
				qx = (m01 + m10) / s;
				qy = 0.25 * s;
				qz = (m12 + m21) / s;
			}
			else
			{
				double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
				qw = (m10 - m01) / s;
				qx = (m02 + m20) / s;
				qy = (m12 + m21) / s;
				qz = 0.25 * s;
			}
			double n = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
			return new Quaternion((float)(qx / n), (float)(qy / n), (float)(qz / n), (float)(qw / n));
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			return LookRotation(forward, Vector3.up);
		}

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Vector3 zAxis = forward.normalized;
			// A zero forward vector gives identity here silently. Unity also returns identity but
			// logs that the look rotation viewing vector is zero.
			if (zAxis.sqrMagnitude < 1E-10f) return identity;
			Vector3 xAxis = Vector3.Cross(upwards, zAxis);
			if (xAxis.sqrMagnitude < 1E-10f)
			{
				// The up vector is along the view: take another reference for "up".
				Vector3 alt = Math.Abs(zAxis.y) > 0.5f ? new Vector3(0f, 0f, zAxis.y > 0f ? -1f : 1f) : Vector3.up;
				xAxis = Vector3.Cross(alt, zAxis);
			}
			xAxis = xAxis.normalized;
			Vector3 yAxis = Vector3.Cross(zAxis, xAxis);
			return FromBasis(xAxis, yAxis, zAxis);
		}

		public static Quaternion Slerp(Quaternion from, Quaternion to, float t)
		{
			t = Mathf.Clamp01(t);
			double ax = from.x, ay = from.y, az = from.z, aw = from.w;
			double bx = to.x, by = to.y, bz = to.z, bw = to.w;
			double dot = ax * bx + ay * by + az * bz + aw * bw;
			if (dot < 0)
			{
				// Take the shorter way round.
				bx = -bx; by = -by; bz = -bz; bw = -bw;
				dot = -dot;
			}
			double wa, wb;
			if (dot > 0.9995)
			{
				wa = 1.0 - t;
				wb = t;
			}
			else
			{
				double theta = Math.Acos(dot);
				double sinTheta = Math.Sin(theta);
				wa = Math.Sin((1.0 - t) * theta) / sinTheta;
				wb = Math.Sin(t * theta) / sinTheta;
			}
			double rx = wa * ax + wb * bx, ry = wa * ay + wb * by, rz = wa * az + wb * bz, rw = wa * aw + wb * bw;
			double n = Math.Sqrt(rx * rx + ry * ry + rz * rz + rw * rw);
			if (n < 1E-12) return identity;
			return new Quaternion((float)(rx / n), (float)(ry / n), (float)(rz / n), (float)(rw / n));
		}

		public static Quaternion Inverse(Quaternion rotation)
		{
			double n = (double)rotation.x * rotation.x + (double)rotation.y * rotation.y
				+ (double)rotation.z * rotation.z + (double)rotation.w * rotation.w;
			if (n < 1E-12) return identity;
			return new Quaternion((float)(-rotation.x / n), (float)(-rotation.y / n), (float)(-rotation.z / n), (float)(rotation.w / n));
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 f = fromDirection.normalized;
			Vector3 t = toDirection.normalized;
			if (f.sqrMagnitude < 1E-10f || t.sqrMagnitude < 1E-10f) return identity;
			double d = (double)f.x * t.x + (double)f.y * t.y + (double)f.z * t.z;
			if (d < -0.999999)
			{
				// Opposite directions: half a turn about any axis at right angles to f.
				Vector3 axis = Vector3.Cross(Vector3.right, f);
				if (axis.sqrMagnitude < 1E-06f) axis = Vector3.Cross(Vector3.up, f);
				axis = axis.normalized;
				return new Quaternion(axis.x, axis.y, axis.z, 0f);
			}
			// Half-way quaternion: (f x t, 1 + f.t), normalised.
			double cx = (double)f.y * t.z - (double)f.z * t.y;
			double cy = (double)f.z * t.x - (double)f.x * t.z;
			double cz = (double)f.x * t.y - (double)f.y * t.x;
			double cw = 1.0 + d;
			double n = Math.Sqrt(cx * cx + cy * cy + cz * cz + cw * cw);
			return new Quaternion((float)(cx / n), (float)(cy / n), (float)(cz / n), (float)(cw / n));
		}

		public override bool Equals(object other)
		{
			if (!(other is Quaternion)) return false;
			Quaternion q = (Quaternion)other;
			return x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}

	public struct Matrix4x4
	{
		public float m00, m01, m02, m03;
		public float m10, m11, m12, m13;
		public float m20, m21, m22, m23;
		public float m30, m31, m32, m33;

		public static Matrix4x4 zero { get { return new Matrix4x4(); } }

		public float this[int row, int column]
		{
			get
			{
				if (row < 0 || row > 3 || column < 0 || column > 3) throw new IndexOutOfRangeException("Invalid matrix index!");
				switch (row * 4 + column)
				{
					case 0: return m00;
					case 1: return m01;
					case 2: return m02;
					case 3: return m03;
					case 4: return m10;
					case 5: return m11;
					case 6: return m12;
					case 7: return m13;
					case 8: return m20;
					case 9: return m21;
					case 10: return m22;
					case 11: return m23;
					case 12: return m30;
					case 13: return m31;
					case 14: return m32;
					case 15: return m33;
				}
				throw new IndexOutOfRangeException("Invalid matrix index!");
			}
			set
			{
				if (row < 0 || row > 3 || column < 0 || column > 3) throw new IndexOutOfRangeException("Invalid matrix index!");
				switch (row * 4 + column)
				{
					case 0: m00 = value; break;
					case 1: m01 = value; break;
					case 2: m02 = value; break;
					case 3: m03 = value; break;
					case 4: m10 = value; break;
					case 5: m11 = value; break;
					case 6: m12 = value; break;
					case 7: m13 = value; break;
					case 8: m20 = value; break;
					case 9: m21 = value; break;
					case 10: m22 = value; break;
					case 11: m23 = value; break;
					case 12: m30 = value; break;
					case 13: m31 = value; break;
					case 14: m32 = value; break;
					case 15: m33 = value; break;
				}
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 r = new Matrix4x4();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					double sum = 0.0;
					for (int k = 0; k < 4; k++) sum += (double)a[i, k] * b[k, j];
					r[i, j] = (float)sum;
				}
			}
			return r;
		}

		public Vector3 MultiplyPoint(Vector3 v)
		{
			double px = (double)m00 * v.x + (double)m01 * v.y + (double)m02 * v.z + m03;
			double py = (double)m10 * v.x + (double)m11 * v.y + (double)m12 * v.z + m13;
			double pz = (double)m20 * v.x + (double)m21 * v.y + (double)m22 * v.z + m23;
			double pw = (double)m30 * v.x + (double)m31 * v.y + (double)m32 * v.z + m33;
			pw = 1.0 / pw;
			return new Vector3((float)(px * pw), (float)(py * pw), (float)(pz * pw));
		}

		public Vector3 MultiplyPoint3x4(Vector3 v)
		{
			return new Vector3(
				(float)((double)m00 * v.x + (double)m01 * v.y + (double)m02 * v.z + m03),
				(float)((double)m10 * v.x + (double)m11 * v.y + (double)m12 * v.z + m13),
				(float)((double)m20 * v.x + (double)m21 * v.y + (double)m22 * v.z + m23));
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			return new Vector3(
				(float)((double)m00 * v.x + (double)m01 * v.y + (double)m02 * v.z),
				(float)((double)m10 * v.x + (double)m11 * v.y + (double)m12 * v.z),
				(float)((double)m20 * v.x + (double)m21 * v.y + (double)m22 * v.z));
		}

		// Translation * Rotation * Scale.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			double qx = q.x, qy = q.y, qz = q.z, qw = q.w;
			double n = qx * qx + qy * qy + qz * qz + qw * qw;
			double k = n > 1E-12 ? 2.0 / n : 0.0;
			Matrix4x4 m = new Matrix4x4();
			m.m00 = (float)((1.0 - k * (qy * qy + qz * qz)) * s.x);
			m.m01 = (float)(k * (qx * qy - qw * qz) * s.y);
			m.m02 = (float)(k * (qx * qz + qw * qy) * s.z);
			m.m10 = (float)(k * (qx * qy + qw * qz) * s.x);
			m.m11 = (float)((1.0 - k * (qx * qx + qz * qz)) * s.y);
			m.m12 = (float)(k * (qy * qz - qw * qx) * s.z);
			m.m20 = (float)(k * (qx * qz - qw * qy) * s.x);
			m.m21 = (float)(k * (qy * qz + qw * qx) * s.y);
			m.m22 = (float)((1.0 - k * (qx * qx + qy * qy)) * s.z);
			m.m03 = pos.x;
			m.m13 = pos.y;
			m.m23 = pos.z;
			m.m33 = 1f;
			return m;
		}

		// General inverse by Gauss-Jordan elimination with partial pivoting; a singular matrix gives zero.
		public Matrix4x4 inverse
		{
			get
			{
				double[,] a = new double[4, 8];
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 4; j++) a[i, j] = this[i, j];
					a[i, 4 + i] = 1.0;
				}
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					double best = Math.Abs(a[col, col]);
					for (int r = col + 1; r < 4; r++)
					{
						double v = Math.Abs(a[r, col]);
						if (v > best)
						{
							best = v;
							pivot = r;
						}
					}
					if (best < 1E-30) return zero;
					if (pivot != col)
					{
						for (int j = 0; j < 8; j++)
						{
							double tmp = a[col, j];
							a[col, j] = a[pivot, j];
							a[pivot, j] = tmp;
						}
					}
					double inv = 1.0 / a[col, col];
					for (int j = 0; j < 8; j++) a[col, j] *= inv;
					for (int r = 0; r < 4; r++)
					{
						if (r == col) continue;
						double f = a[r, col];
						if (f == 0.0) continue;
						for (int j = 0; j < 8; j++) a[r, j] -= f * a[col, j];
					}
				}
				Matrix4x4 result = new Matrix4x4();
				for (int i = 0; i < 4; i++)
					for (int j = 0; j < 4; j++)
						result[i, j] = (float)a[i, 4 + j];
				return result;
			}
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

		// Equal when the four channels are close, as for 4-component vectors.
		public static bool operator ==(Color x, Color y)
		{
			float dr = x.r - y.r, dg = x.g - y.g, db = x.b - y.b, da = x.a - y.a;
			return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
		}

		public static bool operator !=(Color x, Color y) { return !(x == y); }

		public override bool Equals(object other)
		{
			if (!(other is Color)) return false;
			Color c = (Color)other;
			return r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a);
		}

		public override int GetHashCode()
		{
			return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Rect
	{
		float m_XMin;
		float m_YMin;
		float m_Width;
		float m_Height;

		public Rect(float left, float top, float width, float height)
		{
			m_XMin = left;
			m_YMin = top;
			m_Width = width;
			m_Height = height;
		}

		public float x { get { return m_XMin; } set { m_XMin = value; } }
		public float y { get { return m_YMin; } set { m_YMin = value; } }
		public float width { get { return m_Width; } set { m_Width = value; } }
		public float height { get { return m_Height; } set { m_Height = value; } }

		// Setting a min edge keeps the opposite edge where it was; setting a max edge changes the size.
		public float xMin
		{
			get { return m_XMin; }
			set
			{
				float oldMax = xMax;
				m_XMin = value;
				m_Width = oldMax - m_XMin;
			}
		}

		public float yMin
		{
			get { return m_YMin; }
			set
			{
				float oldMax = yMax;
				m_YMin = value;
				m_Height = oldMax - m_YMin;
			}
		}

		public float xMax
		{
			get { return m_Width + m_XMin; }
			set { m_Width = value - m_XMin; }
		}

		public float yMax
		{
			get { return m_Height + m_YMin; }
			set { m_Height = value - m_YMin; }
		}

		public Vector2 center
		{
			get { return new Vector2(x + m_Width / 2f, y + m_Height / 2f); }
			set
			{
				m_XMin = value.x - m_Width / 2f;
				m_YMin = value.y - m_Height / 2f;
			}
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public const float PI = 3.14159274f;
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = PI * 2f / 360f;
		public const float Rad2Deg = 1f / Deg2Rad;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		public static float Min(float a, float b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }

		public static float Clamp(float value, float min, float max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}

		public static int Clamp(int value, int min, int max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}

		public static float Clamp01(float value)
		{
			if (value < 0f) return 0f;
			if (value > 1f) return 1f;
			return value;
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta) return target;
			return current + Sign(target - current) * maxDelta;
		}

		// Halves go to the even neighbour, as System.Math.Round does.
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }

		// 1 for zero and positive numbers, -1 for negative ones.
		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
	}

	// Seedable generator (xorshift128); the same seed gives the same sequence.
	public static class Random
	{
		static int s_Seed;
		static uint s_X, s_Y, s_Z, s_W;

		static Random()
		{
			// Every run starts from seed 0, so the sequence is the same each time. Unity picks a
			// different starting seed at each start.
			seed = 0;
		}

		public static int seed
		{
			get { return s_Seed; }
			set
			{
				s_Seed = value;
				s_X = (uint)value;
				s_Y = s_X * 1812433253u + 1u;
				s_Z = s_Y * 1812433253u + 1u;
				s_W = s_Z * 1812433253u + 1u;
			}
		}

		static uint NextUInt()
		{
			uint t = s_X ^ (s_X << 11);
			s_X = s_Y;
			s_Y = s_Z;
			s_Z = s_W;
			s_W = s_W ^ (s_W >> 19) ^ t ^ (t >> 8);
			return s_W;
		}

		// In [min, max], both ends included.
		public static float Range(float min, float max)
		{
			return (float)(min + (max - (double)min) * (NextUInt() / 4294967295.0));
		}

		// In [min, max), the top excluded; min when max <= min.
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			long span = (long)max - min;
			return (int)(min + (long)(NextUInt() % (ulong)span));
		}
	}
}
