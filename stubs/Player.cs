// Stand-in for Unity 4's player services (UnityEngine): PlayerPrefs kept in a text file, input that
// the start feeds in, game time, the screen, levels and Random.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Kept in the text file at path, one key a line: "int NAME=VALUE" or "string NAME=VALUE".
	/// Written at the end of each frame in which a key was set.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();
		static string file = "PlayerPrefs.txt";
		static bool loaded, dirty;

		public static string path
		{
			get { return file; }
			set { file = value; loaded = false; }
		}

		static Dictionary<string, object> Keys
		{
			get
			{
				if (!loaded)
				{
					keys.Clear();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int space = line.IndexOf(' '), eq = line.IndexOf('=');
							if (space < 0 || eq < space)
								continue;
							string type = line.Substring(0, space), key = line.Substring(space + 1, eq - space - 1), value = line.Substring(eq + 1);
							int number;
							if (type == "int" && int.TryParse(value, out number))
								keys[key] = number;
							else if (type == "string")
								keys[key] = value;
						}
					loaded = true;
				}
				return keys;
			}
		}

		public static bool HasKey(string key) { return Keys.ContainsKey(key); }

		/// <summary>0 when the key is absent or not an int.</summary>
		public static int GetInt(string key)
		{
			object value;
			return Keys.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return Keys.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { Keys[key] = value; dirty = true; }

		public static void SetString(string key, string value) { Keys[key] = value; dirty = true; }

		public static void Save()
		{
			if (dirty)
				File.WriteAllLines(file, Keys.Select(k => (k.Value is int ? "int " : "string ") + k.Key + "=" + k.Value));
			dirty = false;
		}
	}

	/// <summary>The start sets the mouse, the touches and the keys pressed in the coming frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector2[] touches = new Vector2[0];
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return new Touch { position = touches[index] };
		}

		/// <summary>True for the one frame in which the key went down.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>The game time of this frame: Engine.Step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }

		/// <summary>At the end of the frame every object but the DontDestroyOnLoad ones goes and the scene is built.</summary>
		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int seed { set { random = new System.Random(value); } }

		/// <summary>min to max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		/// <summary>min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)(random.Next(0, int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min);
		}
	}
}
