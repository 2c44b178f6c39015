// Stand-in for the Unity engine: time, input fed by the host, saved preferences, the application and the log.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { Space, Escape }

	/// <summary>Reads what the host holds this frame (Host.Keys, MouseButtons, Buttons, MousePosition).</summary>
	public static class Input
	{
		internal static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		internal static HashSet<int> lastMouseButtons = new HashSet<int>();

		public static Vector3 mousePosition => Host.MousePosition;

		public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Host.Keys.Contains(key) && !lastKeys.Contains(key);

		public static bool GetMouseButton(int button) => Host.MouseButtons.Contains(button);

		public static bool GetMouseButtonDown(int button) => Host.MouseButtons.Contains(button) && !lastMouseButtons.Contains(button);

		public static bool GetButton(string buttonName) => Host.Buttons.Contains(buttonName);
	}

	/// <summary>Values live in memory; Save writes them to Host.PrefsFile, which the next run reads.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values => values ??= Load();

		internal static void Forget() => values = null;

		static Dictionary<string, object> Load()
		{
			var loaded = new Dictionary<string, object>();
			if (File.Exists(Host.PrefsFile))
				foreach (string[] f in File.ReadAllLines(Host.PrefsFile).Select(l => l.Split('\t')).Where(f => f.Length == 3))
					loaded[f[0]] = f[1] == "int" ? int.Parse(f[2]) : f[2];
			return loaded;
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;

		/// <summary>Host side: the shop that sets these is not part of this code.</summary>
		public static void SetInt(string key, int value) => Values[key] = value;

		public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetString(string key, string value) => Values[key] = value;

		public static void Save() => File.WriteAllLines(Host.PrefsFile, Values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value));
	}

	public static class Application
	{
		/// <summary>Sends OnApplicationQuit, saves the preferences and ends the run.</summary>
		public static void Quit() => Host.Quit();

		/// <summary>At the end of the frame the scene goes and the host builds the named one.</summary>
		public static void LoadLevel(string name) => Host.LevelToLoad = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log.WriteLine(message);
	}
}
