// Stand-in for the game engine's services (UnityEngine): time, input, stored prefs, the
// application and the log. The device is not rebuilt: what it would do is printed as one line.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public const float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { Escape, E, Q, U, W }

	/// <summary>Answers the keys that the host pressed for this frame.</summary>
	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Engine.held.Contains(key);
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public class AsyncOperation
	{
		internal int scene;
		/// <summary>Climbs to 0.9 over a few frames; then the scene loads.</summary>
		public float progress { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel => Engine.scene;
		public static string loadedLevelName => Engine.SceneName(Engine.scene);

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.pending = index;
		public static void LoadLevel(string name) => Engine.pending = Engine.SceneIndex(name);

		public static AsyncOperation LoadLevelAsync(int index) => Engine.loading = new AsyncOperation { scene = index };

		public static void OpenURL(string url) => Engine.Device("open " + url);
		public static void CaptureScreenshot(string filename, int superSize) => Engine.Device("save screenshot " + filename + " at " + superSize + " times the screen size");

		public static void Quit()
		{
			Engine.Device("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print("log: " + message);
		public static void LogError(object message) => Engine.Print("error: " + message);
	}
}
