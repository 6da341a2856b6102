// Stand-in for Unity's static services (UnityEngine): Screen, Time, Input, Application and
// PlayerPrefs, not the engine. The example host sets the input, the frame time and the screen,
// loads the level that LoadLevel names and ends on Quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static bool fullScreen;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	/// <summary>The host sets what is down this frame and what is held.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly bool[] buttonsDown = new bool[3];
		public static readonly bool[] buttonsHeld = new bool[3];

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		public static bool GetMouseButtonDown(int button) => buttonsDown[button];

		public static bool GetMouseButton(int button) => buttonsHeld[button];
	}

	public static class Application
	{
		/// <summary>The level that LoadLevel asked for; the host loads it at the end of the frame.</summary>
		public static string levelToLoad;
		public static bool quitting;

		public static void LoadLevel(string name) => levelToLoad = name;

		public static void Quit() => quitting = true;
	}

	/// <summary>
	/// Keeps int, float and string values by key; a missing key, or one of another type, reads 0, 0
	/// or "". Save writes them to a file in the working folder and the first use reads them back.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (var line in File.ReadAllLines(path))
						{
							var parts = line.Split('\t');
							string text = Regex.Unescape(parts[2]);
							values[parts[1]] = parts[0] == "int" ? int.Parse(text, CultureInfo.InvariantCulture)
								: parts[0] == "float" ? float.Parse(text, CultureInfo.InvariantCulture) : text;
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;

		public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && v is float f ? f : 0f;

		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void SetFloat(string key, float value) => Values[key] = value;

		public static void SetString(string key, string value) => Values[key] = value;

		public static void DeleteKey(string key) => Values.Remove(key);

		public static void DeleteAll() => values = new Dictionary<string, object>();

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(pair => (pair.Value is int ? "int" : pair.Value is float ? "float" : "string") + "\t" + pair.Key + "\t"
				+ Regex.Escape(Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
		}
	}
}
