// Stand-in for the engine's static services (UnityEngine), written from the callers in src/;
// not the engine's own code. What the player would see or press comes from the host (Engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 800 in this stub, whereas Unity reports the real screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
		public static bool showCursor = true;
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		public static string loadedLevelName { get; internal set; } = "";

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) Engine.pendingLevel = name;
			else Engine.Print("Error: scene '" + name + "' is not registered");
		}

		public static void OpenURL(string url) { Engine.Print("OpenURL " + url); }
		public static void Quit() { Engine.quit = true; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return floats.TryGetValue(key, out float v) ? v : defaultValue; }
		public static void SetFloat(string key, float value) { floats[key] = value; }
		public static string GetString(string key) { return strings.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { strings[key] = value; }
		public static void DeleteAll() { floats.Clear(); strings.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("" + message); }
	}

	public static class Resources
	{
		// A blank placeholder asset of the asked type.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// Unity loads the asset stored at that path under a Resources folder and gives null
			// when there is none, while this stub never returns null.
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}
}
