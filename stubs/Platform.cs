// Stand-in for the Unity engine's player services (UnityEngine, UnityEngine.SceneManagement): time,
// input set by the host each frame, the application on an Android phone, scenes, layers and
// PlayerPrefs kept in a small text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 s every frame here, whereas Unity gives the measured length of the last
		/// frame; time is this step times the frame count.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }

		public static float time { get { return (float)(EngineHost.frameCount * 0.02); } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public enum KeyCode { None, Escape = 27 }

	/// <summary>What the device reports this frame; the host sets it.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 acceleration { get; set; }

		public static DeviceOrientation deviceOrientation { get; set; }

		public static Touch[] touches { get; set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
	}

	public enum RuntimePlatform { Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }

		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }

		public static void Quit()
		{
			// Only prints and sets the host's flag, where Unity closes the player.
			Console.WriteLine("Application.Quit");
			EngineHost.quitRequested = true;
		}

		/// <summary>
		/// Only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: " + url); }
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class LayerMask
	{
		private static readonly Dictionary<string, int> layers = new Dictionary<string, int>
		{
			{ "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 },
		};

		/// <summary>A layer of the project's own settings.</summary>
		public static void SetLayerName(int layer, string name) { layers[name] = layer; }

		public static int NameToLayer(string layerName) { return layers.TryGetValue(layerName, out int l) ? l : -1; }
	}

	/// <summary>Values by key, written to the file at path on every Set when the host gives one.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private static string file;

		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values.Clear();
				if (File.Exists(file))
					foreach (string[] kv in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(kv => kv.Length == 2))
						values[kv[0]] = kv[1];
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			return values.TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		private static void Set(string key, string value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadScene(string sceneName) { EngineHost.LoadScene(sceneName); }

		public static Scene GetActiveScene() { return new Scene { name = EngineHost.activeScene }; }
	}
}
