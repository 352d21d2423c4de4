// Stand-in for Unity's runtime services: Time, Input, Screen, Application, Debug, PlayerPrefs, Resources, scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance(float step)
		{
			frameCount++;
			deltaTime = step * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { timeScale = 1; deltaTime = time = 0; frameCount = 0; }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Input as the host sets it: the mouse, keys pressed this frame and the touches of this frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		static HashSet<string> keysDown = new HashSet<string>();
		static List<Touch> touchList = new List<Touch>();

		public static bool GetMouseButtonDown(int b) { return down[b]; }
		public static bool GetMouseButtonUp(int b) { return up[b]; }
		/// <summary>
		/// An unknown key name simply gives false here. Unity throws an ArgumentException for key
		/// names it does not know.
		/// </summary>
		public static bool GetKeyDown(string key) { return keysDown.Contains(key); }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int i) { return touchList[i]; }

		public static void SetMouseButton(int b, bool pressed)
		{
			if (pressed && !held[b]) down[b] = true;
			if (!pressed && held[b]) up[b] = true;
			held[b] = pressed;
		}
		public static void PressKey(string key) { keysDown.Add(key); }
		public static void AddTouch(Touch t) { touchList.Add(t); }
		internal static void EndFrame()
		{
			down = new bool[3];
			up = new bool[3];
			keysDown.Clear();
			touchList.Clear();
		}
		internal static void Reset() { EndFrame(); held = new bool[3]; mousePosition = Vector3.zero; }
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen
	{
		/// <summary>
		/// The size and orientation are fixed values that the stub never updates, whereas Unity
		/// reports the real display.
		/// </summary>
		public static int width = 720;
		public static int height = 1280;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.RequestScene(name, null); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestScene(name, op);
			return op;
		}
		public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }
		/// <summary>
		/// Unity's Quit closes the player. Here it only prints a line and sets Quitting, and the
		/// program keeps running.
		/// </summary>
		public static void Quit() { Console.WriteLine("[quit]"); Quitting = true; }
		public static bool Quitting;
		public static NetworkReachability internetReachability
		{
			get { return Environment.GetEnvironmentVariable("OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	// Prefs in memory, read from and saved to the file named by PLAYER_PREFS when it is set.
	// Each value keeps its type: an int key read as a string (or the other way) gives the default.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					string file = Environment.GetEnvironmentVariable("PLAYER_PREFS");
					if (!string.IsNullOrEmpty(file) && File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							string[] p = line.Split('\t');
							if (p.Length < 3) continue;
							string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
							values[key] = p[0] == "int" ? int.Parse(v, CultureInfo.InvariantCulture) : (object)v;
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> All() { return Values.OrderBy(kv => kv.Key, StringComparer.Ordinal); }

		public static void Save()
		{
			string file = Environment.GetEnvironmentVariable("PLAYER_PREFS");
			if (string.IsNullOrEmpty(file)) return;
			File.WriteAllLines(file, Values.Select(kv => (kv.Value is int ? "int" : "string") + "\t"
				+ Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		internal static void Reset() { values = null; }
	}

	// Objects the host registered under a path; missing ones are null.
	public static class Resources
	{
		public static readonly Dictionary<string, Object> Registry = new Dictionary<string, Object>();
		public static Object Load(string path) { Object o; return Registry.TryGetValue(path, out o) ? o : null; }
		public static Object Load(string path, Type type) { Object o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
	}

	public static class QualitySettings
	{
		/// <summary>
		/// Plain fields that nothing here reads; in Unity these are properties that change
		/// rendering.
		/// </summary>
		public static float shadowDistance = 40;
		public static int masterTextureLimit;
	}
}

namespace UnityEngine.SceneManagement
{
	// The game imports this namespace and calls nothing in it.
	public static class SceneManager
	{
	}
}
