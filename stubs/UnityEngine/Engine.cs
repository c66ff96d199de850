// Stand-in for the Unity engine's services (Unity is not rebuilt here): scene loading, the device's
// keys and touches, the clock, the screen, saved preferences and the console, set and driven by the
// host (example/); the renderer is a stand-in that prints one line for each thing it draws.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }

	public static class Application {
		public static string[] levels = new string[0];	// the build list of scene names, set by the host
		public static int loadedLevel;
		static int requested = -1;

		public static string loadedLevelName {
			get { return levels[loadedLevel]; }
		}

		// From the machine's UI culture: "Turkish (Turkey)" gives Turkish.
		public static SystemLanguage systemLanguage {
			get { return Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(" (")[0], out SystemLanguage language) ? language : SystemLanguage.Unknown; }
		}

		public static void LoadLevel (string name) {
			int index = Array.IndexOf(levels, name);
			if (index >= 0)
				requested = index;
			else
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel (int index) {
			if (index < levels.Length)
				requested = index;
			else
				Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		// Called by the host at the end of each frame: carries out a requested load, in which every
		// object not passed to DontDestroyOnLoad goes; true when the host is to build the new scene.
		public static bool EndFrame () {
			if (requested < 0)
				return false;
			foreach (GameObject go in GameObject.scene.ToArray())
				if (go.transform.parent == null && !go.kept)
					Object.Destroy(go);
			loadedLevel = requested;
			requested = -1;
			return true;
		}
	}

	public enum KeyCode { Escape, R }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;	// screen pixels from the bottom left
		public TouchPhase phase;
	}

	// The device: what the host gives for one frame.
	public static class Input {
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> saved = new Dictionary<string, object>();

		public static void SetInt (string key, int value) {
			saved[key] = value;
		}

		public static void SetFloat (string key, float value) {
			saved[key] = value;
		}

		public static int GetInt (string key) {
			return saved.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static float GetFloat (string key) {
			return saved.TryGetValue(key, out object value) && value is float number ? number : 0;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) {
			name = "Texture2D " + width + "x" + height;
		}
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static Matrix4x4 matrix = new Matrix4x4 { value = System.Numerics.Matrix4x4.Identity };

		public static void Label (Rect position, string text, GUIStyle style) {
			Console.WriteLine("GUI.Label " + position + " " + text);
		}

		// Says the angle that GUI.matrix turns the texture by, and the point it turns about.
		public static void DrawTexture (Rect position, Texture image) {
			System.Numerics.Matrix4x4 m = matrix.value;
			float c = 1 - m.M11, s = m.M12, determinant = c * c + s * s;
			string pivot = determinant < 1e-9f ? "" : string.Format(CultureInfo.InvariantCulture, " about ({0:F1}, {1:F1})", (m.M41 * c - m.M42 * s) / determinant, (m.M42 * c + m.M41 * s) / determinant);
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "GUI.DrawTexture {0} {1} turned {2:F1} degrees", position, image.name, MathF.Atan2(s, m.M11) * Mathf.Rad2Deg) + pivot);
		}
	}

	public static class GUIUtility {
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) {
			GUI.matrix.value *= System.Numerics.Matrix4x4.CreateRotationZ(angle * Mathf.Deg2Rad, new System.Numerics.Vector3(pivotPoint.x, pivotPoint.y, 0));
		}
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius) {
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Gizmos.DrawSphere {0} radius {1} {2}", center, radius, color));
		}

		public static void DrawLine (Vector3 from, Vector3 to) {
			Console.WriteLine("Gizmos.DrawLine " + from + " to " + to + " " + color);
		}
	}
}
