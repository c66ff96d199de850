// Stand-in for the Unity engine's math types (Unity is not rebuilt here): only the members that the
// game's scripts and the host (example/) use; the rotation and matrix math is System.Numerics'.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator * (float d, Vector3 a) {
			return a * d;
		}

		/// <summary>
		/// Unity's Vector3 has no conversion to System.Numerics.Vector3; this one lets the stubs
		/// hand positions straight to System.Numerics, as Transform.LookAt does with the difference
		/// of two positions.
		/// </summary>
		public static implicit operator System.Numerics.Vector3 (Vector3 v) {
			return new System.Numerics.Vector3(v.x, v.y, v.z);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2(0, 0); }
		}

		public static Vector2 up {
			get { return new Vector2(0, 1); }
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) {
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator - (Vector2 a, Vector2 b) {
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		// Unsigned, 0 to 180 degrees; 0 where either vector is zero.
		public static float Angle (Vector2 from, Vector2 to) {
			float lengths = MathF.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			return lengths < 1e-15f ? 0 : MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1, 1)) * Mathf.Rad2Deg;
		}

		public static float Distance (Vector2 a, Vector2 b) {
			return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	public struct Quaternion {
		System.Numerics.Quaternion value;

		public static Quaternion identity {
			get { return new Quaternion { value = System.Numerics.Quaternion.Identity }; }
		}

		// Degrees; turns about z, then x, then y, as Unity does.
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion { value = a.value * b.value };
		}

		// The angles that Euler takes, each 0 to 360.
		public Vector3 eulerAngles {
			get {
				System.Numerics.Vector3 forward = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, value);
				System.Numerics.Vector3 right = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitX, value);
				System.Numerics.Vector3 up = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitY, value);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.Y, -1, 1))), Degrees(MathF.Atan2(forward.X, forward.Z)), Degrees(MathF.Atan2(right.Y, up.Y)));
			}
		}

		static float Degrees (float radians) {
			return (radians * Mathf.Rad2Deg + 360) % 360;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center {
			get { return new Vector2(x + width / 2, y + height / 2); }
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F1}, y:{1:F1}, width:{2:F1}, height:{3:F1})", x, y, width, height);
		}
	}

	/// <summary>
	/// Only an internal System.Numerics matrix with no public members, unlike Unity's Matrix4x4,
	/// which exposes its sixteen entries and its own operators; here only GUI.matrix and
	/// GUIUtility.RotateAroundPivot read or change it.
	/// </summary>
	public struct Matrix4x4 {
		internal System.Numerics.Matrix4x4 value;
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green {
			get { return new Color(0, 1, 0, 1); }
		}

		public static Color yellow {
			get { return new Color(1, 0.92f, 0.016f, 1); }
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Mathf {
		/// <summary>
		/// These constants are internal here, where Unity's Mathf.Rad2Deg and Mathf.Deg2Rad are
		/// public.
		/// </summary>
		internal const float Rad2Deg = 180 / MathF.PI, Deg2Rad = MathF.PI / 180;

		public static float Abs (float f) {
			return Math.Abs(f);
		}

		public static float Floor (float f) {
			return MathF.Floor(f);
		}

		public static bool Approximately (float a, float b) {
			return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
		}
	}
}
