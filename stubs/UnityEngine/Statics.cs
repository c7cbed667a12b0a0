// Stand-in for the Unity engine: Time, Input, PlayerPrefs (in memory, for one run), Application,
// Screen, Debug and the immediate-mode GUI (which draws nothing: there is no renderer here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Returns the raw deltaTime. Unity's smoothDeltaTime is a smoothed value.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime = 0.02f;
		public static float time { get; private set; }

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			timeScale = 1f;
			deltaTime = time = 0;
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static List<Touch> frameTouches = new List<Touch>();

		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches { get { return frameTouches.ToArray(); } }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>No keyboard axes on a phone: always at rest.</summary>
		public static float GetAxis(string axisName) { return 0f; }

		/// <summary>The player's: a key pressed during the next frame.</summary>
		internal static void PressKey(KeyCode key) { keysDown.Add(key); }

		/// <summary>The player's: a touch delivered during the next frame.</summary>
		internal static void AddTouch(Touch touch) { frameTouches.Add(touch); }

		internal static void EndFrame()
		{
			keysDown.Clear();
			frameTouches.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			acceleration = Vector3.zero;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
		public static void Save() { }
	}

	public enum RuntimePlatform { LinuxPlayer = 13, Android = 11 }

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>
		/// Always LinuxPlayer here. Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }

		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(Engine.SceneIndex(name)); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoadAsync(index); }

		/// <summary>
		/// This and Quit only log. Unity opens the URL or closes the player.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
