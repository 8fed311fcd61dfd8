// Stand-in for the Unity 4 engine: vectors, quaternion, colour and Mathf, with Unity's rules
// (clamped Lerp, approximate == for vectors and colours, Vector4's three-argument form with w 0).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			return Vector3.Lerp (a, b, t);
		}

		public static Vector2 MoveTowards (Vector2 current, Vector2 target, float maxDistanceDelta)
		{
			return Vector3.MoveTowards (current, target, maxDistanceDelta);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		static float SqrDistance (Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz;
		}

		// Unity's == is approximate: equal within 1e-5.
		public static bool operator == (Vector3 a, Vector3 b) { return SqrDistance (a, b) < 9.99999944E-11f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = (float)Math.Sqrt (SqrDistance (current, target));
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + new Vector3 (target.x - current.x, target.y - current.y, target.z - current.z) * (maxDistanceDelta / distance);
		}

		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			w = 0;
		}

		public static implicit operator Vector4 (Vector3 v) { return new Vector4 (v.x, v.y, v.z); }
		public static implicit operator Vector3 (Vector4 v) { return new Vector3 (v.x, v.y, v.z); }

		public static Vector4 Lerp (Vector4 a, Vector4 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Vector4 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t) { w = a.w + (b.w - a.w) * t };
		}

		public static Vector4 MoveTowards (Vector4 current, Vector4 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z, dw = target.w - current.w;
			float distance = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz + dw * dw);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float f = maxDistanceDelta / distance;
			return new Vector4 (current.x + dx * f, current.y + dy * f, current.z + dz * f) { w = current.w + dw * f };
		}
	}

	/// <summary>A rotation; the game turns objects about z only.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// Only z and w are held in this stub, so any turn off the z axis is lost; Unity's
		/// quaternion also holds x and y.
		/// </summary>
		internal float z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		internal static Quaternion AboutZ (float degrees)
		{
			double half = degrees * Math.PI / 360;
			return new Quaternion { z = (float)Math.Sin (half), w = (float)Math.Cos (half) };
		}

		internal float zDegrees {
			get {
				float degrees = (float)(2 * Math.Atan2 (z, w) * 180 / Math.PI);
				return degrees < 0 ? degrees + 360 : degrees;
			}
		}

		internal Vector3 Rotate (Vector3 v)
		{
			// Rotation about z by the angle this quaternion holds.
			double angle = 2 * Math.Atan2 (z, w);
			float c = (float)Math.Cos (angle), s = (float)Math.Sin (angle);
			return new Vector3 (v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color operator + (Color x, Color y) { return new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static Color operator - (Color x, Color y) { return new Color (x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }

		// Unity's == is approximate, as for vectors.
		public static bool operator == (Color x, Color y)
		{
			Color d = x - y;
			return d.r * d.r + d.g * d.g + d.b * d.b + d.a * d.a < 9.99999944E-11f;
		}
		public static bool operator != (Color x, Color y) { return !(x == y); }
		public override bool Equals (object other) { return other is Color && this == (Color)other; }
		public override int GetHashCode () { return r.GetHashCode () ^ g.GetHashCode () << 2 ^ b.GetHashCode () >> 2 ^ a.GetHashCode () >> 1; }

		public static Color Lerp (Color x, Color y, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Color (x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		internal static float Clamp01 (float value) { return Clamp (value, 0, 1); }

		public static float Floor (float f) { return (float)Math.Floor (f); }

		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }

		public static float MoveTowards (float current, float target, float maxDelta)
		{
			if (Math.Abs (target - current) <= maxDelta)
				return target;
			return current + Math.Sign (target - current) * maxDelta;
		}

		public static float PingPong (float t, float length)
		{
			float r = t - Floor (t / (length * 2)) * length * 2;
			return length - Math.Abs (r - length);
		}
	}

	public static class Random
	{
		/// <summary>
		/// NextDouble stays below 1, so the float Range here never returns max itself, where
		/// Unity's can.
		/// </summary>
		internal static System.Random source = new System.Random ();

		// max is inclusive for floats and exclusive for ints, as in Unity.
		public static float Range (float min, float max) { return min + (float)source.NextDouble () * (max - min); }

		public static int Range (int min, int max) { return max <= min ? min : source.Next (min, max); }
	}
}
