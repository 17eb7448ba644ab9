// Engine stand-in: replaces Unity 4's Application, Time, Screen, Input, PlayerPrefs, Debug,
// Resources and AndroidJavaClass. PlayerPrefs live in memory; there is no Java runtime.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) { Engine.Request (name); }
		/// <summary>
		/// Only logs the link here; Unity opens it.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	/// <summary>The host sets the mouse before each frame (Engine.SetMouse).</summary>
	public static class Input
	{
		internal static bool pressed, wasPressed, down, up;
		internal static Vector3 position, last, delta;
		public static bool multiTouchEnabled;
		public static Vector3 mousePosition { get { return position; } }

		internal static void Begin ()
		{
			down = pressed && !wasPressed;
			up = !pressed && wasPressed;
			wasPressed = pressed;
			delta = position - last;
			last = position;
		}

		/// <summary>
		/// Only button 0 is ever pressed here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }

		public static float GetAxis (string axisName)
		{
			return axisName == "Mouse X" ? delta.x * 0.1f : axisName == "Mouse Y" ? delta.y * 0.1f : 0;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) { return values.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key) { return values.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Log (message == null ? "Null" : message.ToString ()); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		public static Object Load (string path) { return assets.TryGetValue (path, out Object o) ? o : null; }
	}

	public class AndroidJavaClass
	{
		readonly string className;
		public AndroidJavaClass (string className) { this.className = className; }

		public void CallStatic (string methodName, params object[] args)
		{
			Debug.Log ("AndroidJavaClass " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}
	}
}
