// Stand-in for the Unity engine's value types (Vector2, Vector3, Quaternion, Rect, Color, Mathf, ...):
// plain working maths with Unity's conventions (left-handed, Euler order Z then X then Y, degrees).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}
		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double h = degrees * Math.PI / 360;
			float s = (float)Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
		}

		public Vector3 eulerAngles {
			get {
				float m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				return new Vector3 (Wrap (Math.Asin (Math.Max (-1, Math.Min (1, -m12)))), Wrap (Math.Atan2 (m02, m22)), Wrap (Math.Atan2 (m10, m11)));
			}
		}

		static float Wrap (double radians)
		{
			float d = (float)(radians * 180 / Math.PI);
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler ((float)(Math.Asin (-f.y) * 180 / Math.PI), (float)(Math.Atan2 (f.x, f.z) * 180 / Math.PI), 0);
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }

		public static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		/// <summary>
		/// Lerps the four components and renormalises, so between the two ends the angle moves at
		/// an uneven speed, unlike Unity's Slerp, which follows the arc at a constant speed; the
		/// clamping of t and the choice of the shorter way agree with Unity.
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp (t, 0, 1);
			if (Dot (a, b) < 0) b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			Quaternion q = new Quaternion (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float m = (float)Math.Sqrt (Dot (q, q));
			return new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}

		public static bool operator == (Quaternion a, Quaternion b) { return Math.Abs (Dot (a, b)) > 0.999999f; }
		public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMin { get { return x; } set { width += x - value; x = value; } }
		public float yMin { get { return y; } set { height += y - value; y = value; } }
		public float xMax { get { return x + width; } set { width = value - x; } }
		public float yMax { get { return y + height; } set { height = value - y; } }
		public Vector2 center { get { return new Vector2 (x + width / 2, y + height / 2); } }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < xMax && p.y >= y && p.y < yMax; }
		public bool Contains (Vector3 p) { return Contains ((Vector2)p); }
		public override string ToString () { return string.Format ("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	/// <summary>Stand-in for the GUI matrix: it only keeps the rotation RotateAroundPivot gave it.</summary>
	public struct Matrix4x4
	{
		public float angle;
		public Vector2 pivot;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator LayerMask (int v) { return new LayerMask { value = v }; }
	}

	public static class Mathf
	{
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }

		/// <summary>
		/// Takes no maxSpeed and has no overshoot guard. Unity's version goes through SmoothDamp,
		/// which limits the change by maxSpeed and, when a step would pass the target, stops on the
		/// target and resets the velocity.
		/// </summary>
		public static float SmoothDampAngle (float current, float target, ref float velocity, float smoothTime)
		{
			float delta = ((target - current) % 360 + 540) % 360 - 180;
			target = current + delta;
			float omega = 2 / Math.Max (0.0001f, smoothTime);
			float t = omega * Time.deltaTime;
			float decay = 1 / (1 + t + 0.48f * t * t + 0.235f * t * t * t);
			float change = current - target;
			float temp = (velocity + omega * change) * Time.deltaTime;
			velocity = (velocity - omega * temp) * decay;
			return target + (change + temp) * decay;
		}
	}
}
