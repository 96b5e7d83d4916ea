// Stand-in for the Unity 4 engine's static services (Time, Input, Screen, Application,
// PlayerPrefs, Resources, Debug, GL, SystemInfo) and yield instructions: a plain replacement
// that lets the scripts run, not the engine. The host drives them through Player.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public enum DeviceOrientation { Unknown, LandscapeLeft = 3, LandscapeRight, FaceUp }
	public enum ScreenOrientation { LandscapeLeft = 3, LandscapeRight }
	public enum ThreadPriority { Normal = 2, High = 4 }

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Input {
		internal static bool held, down, up;
		public static Vector3 mousePosition { get; internal set; }
		public static DeviceOrientation deviceOrientation { get; internal set; }
		/// <summary>
		/// Only button 0 is reported, while Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
	}

	public static class Screen {
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
		public static string dataPath {
			get {
				// The folder sits under the system temp path, not the game's data folder as in
				// Unity.
				string path = Path.Combine (Path.GetTempPath (), "standin-data");
				Directory.CreateDirectory (path);
				return path;
			}
		}
		public static void LoadLevel (string name) { Engine.RequestLoad (name, 0); }
		public static AsyncOperation LoadLevelAsync (string name) { return Engine.RequestLoad (name, 1); }
		/// <summary>
		/// Only the file name is recorded and no image is written, unlike Unity.
		/// </summary>
		public static void CaptureScreenshot (string filename, int superSize = 0) { Player.Screenshots.Add (filename); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are held in memory only and are not saved to disk as Unity does.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static float GetFloat (string key, float defaultValue = 0f) { return values.TryGetValue (key, out object v) && v is float f ? f : defaultValue; }
		public static void SetFloat (string key, float value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Resources {
		/// <summary>The art is not here: every path loads a blank texture named by the path.</summary>
		public static Object Load (string path) { return new Texture2D (2, 2) { name = path }; }
		public static AsyncOperation UnloadUnusedAssets () { return new AsyncOperation { isDone = true }; }
	}

	public static class Debug {
		static string Text (object message) { return message == null ? "Null" : message.ToString (); }
		public static void Log (object message) { Player.Log.Add (Text (message)); }
		public static void LogError (object message) { Player.Log.Add ("Error: " + Text (message)); }
	}

	/// <summary>No renderer: the vertices of lines drawn in the last frame are kept in LastLines.</summary>
	public static class GL {
		public const int LINES = 1;
		public static readonly List<Vector3> LastLines = new List<Vector3> ();
		static int mode = -1;
		public static void LoadOrtho () { }
		public static void Begin (int m) { mode = m; }
		public static void End () { mode = -1; }
		public static void Vertex (Vector3 v) { if (mode == LINES) LastLines.Add (v); }
	}

	public static class SystemInfo {
		public static string deviceModel { get { return "stand-in"; } }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction {
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator> ();
		internal bool done, endOfFrame;
		internal int readyFrame;
		internal float readyTime;
		internal AsyncOperation operation;
		internal Coroutine other;
	}
}
