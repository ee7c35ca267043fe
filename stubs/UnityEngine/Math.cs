// Stand-in for UnityEngine's vector and rotation math (Vector3, Quaternion, Mathf), in the
// engine's conventions: Euler angles in degrees, applied z, then x, then y.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// Unity returns zero for any length at or under 1e-5. Here only an exact zero does, so a
		/// tiny vector is scaled up to length 1.
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp01(t);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		const float Rad = (float)(Math.PI / 180);

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Euler(float x, float y, float z) {
			return Axis(0, y) * Axis(1, x) * Axis(2, z);
		}

		public static Quaternion Euler(Vector3 euler) {
			return Euler(euler.x, euler.y, euler.z);
		}

		// axis 0 is y, 1 is x, 2 is z
		static Quaternion Axis(int axis, float degrees) {
			float s = (float)Math.Sin(degrees * Rad / 2), c = (float)Math.Cos(degrees * Rad / 2);
			return axis == 0 ? new Quaternion(0, s, 0, c) : axis == 1 ? new Quaternion(s, 0, 0, c) : new Quaternion(0, 0, s, c);
		}

		// In 0..360, as the engine gives them.
		public Vector3 eulerAngles {
			get {
				float sinX = Mathf.Clamp(-2 * (y * z - w * x), -1, 1);
				float ex = (float)Math.Asin(sinX);
				float ey = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float ez = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Mathf.Repeat(ex / Rad, 360), Mathf.Repeat(ey / Rad, 360), Mathf.Repeat(ez / Rad, 360));
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		internal static Quaternion Inverse(Quaternion q) {
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		// With the world's up: a turn and a pitch, no roll.
		internal static Quaternion LookRotation(Vector3 forward) {
			Vector3 f = forward.normalized;
			return Euler((float)Math.Asin(Mathf.Clamp(-f.y, -1, 1)) / Rad, (float)Math.Atan2(f.x, f.z) / Rad, 0);
		}
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}

		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Clamp01(t);
		}

		public static float LerpAngle(float a, float b, float t) {
			float delta = Repeat(b - a, 360);
			if (delta > 180)
				delta -= 360;
			return a + delta * Clamp01(t);
		}

		internal static float Clamp(float value, float min, float max) {
			return Math.Max(min, Math.Min(max, value));
		}

		internal static float Clamp01(float value) {
			return Clamp(value, 0, 1);
		}

		internal static float Repeat(float t, float length) {
			float r = t - (float)Math.Floor(t / length) * length;
			// Where rounding makes r reach length, this returns 0, while Unity clamps the result
			// to length.
			return r >= length ? 0 : r;
		}
	}
}
