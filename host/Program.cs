// The host: does Unity's part for the game. It registers the scene builders, starts Splash,
// then runs frames while it reads the player's commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Scenes are registered before the first load because LoadScene finds its builder by name. The
	/// loop ends when a command sets Application.Quitting or the input runs out, and Quit runs in
	/// both cases.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene("Splash");
		string line;
		while (!Application.Quitting && (line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one. Blank lines and lines starting with # are skipped
			// without an echo. Every other line is echoed with "> " so its output can be told
			// apart.
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			Console.WriteLine("> " + line.Trim());
			// A thrown command, for example one missing a word or holding a bad number, prints its
			// error and the loop goes on.
			try { Run(words); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
		Quit();
	}

	public static void Run(string[] words)
	{
		switch (words[0])
		{
			case "wait": Engine.Run(Number(words[1])); break;
			// Every word after the method name is rejoined with single spaces into one argument:
			// "press Shop Buy big pack" passes "big pack".
			case "press": Press(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
			case "swipe": Swipe(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4]), false); break;
			case "touch": Swipe(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4]), true); break;
			case "key": Input.PressKey(words[1]); Engine.Frame(); break;
			case "show": Show(); break;
			case "prefs": foreach (var kv in PlayerPrefs.All()) Console.WriteLine(kv.Key + " = " + kv.Value); break;
			// Pause and resume are sent back to back, with no frame run between them.
			case "pause": Engine.Broadcast("OnApplicationPause", true); Engine.Broadcast("OnApplicationPause", false); break;
			case "quit": Application.Quitting = true; break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same under any system locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// Calls a public method on the named active object, as a UI button does.
	public static void Press(string objectName, string method, string arg)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null) { Console.WriteLine("no active object " + objectName); return; }
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			// Takes the first public instance method with that name that has no parameters when
			// there is no argument, or exactly one when there is. The first component with a match
			// wins.
			MethodInfo m = mb.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			if (m == null) continue;
			object[] args = null;
			// The text is converted to the parameter's type, so "3" becomes 3 for an int. A failed
			// conversion throws, and Main prints the error.
			if (arg != null) args = new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
			m.Invoke(mb, args);
			return;
		}
		Console.WriteLine("no method " + method + " on " + objectName);
	}

	// Mouse (or one finger) down at the first point, up at the second a few frames later.
	public static void Swipe(float x1, float y1, float x2, float y2, bool touch)
	{
		// Six frames at t = 0, 0.2 … 1. "swipe 0 0 100 0" moves x through 0, 20, 40, 60, 80, 100.
		// The button is held on the first five frames and released on the last. A touch begins on
		// frame 0, ends on frame 5 and moves between them.
		const int frames = 5;
		for (int i = 0; i <= frames; i++)
		{
			float t = (float)i / frames;
			Vector3 p = new Vector3(x1 + (x2 - x1) * t, y1 + (y2 - y1) * t, 0);
			if (touch) Input.AddTouch(new Touch { position = p, phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Moved });
			else { Input.mousePosition = p; Input.SetMouseButton(0, i < frames); }
			Engine.Frame();
		}
	}

	public static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) Console.WriteLine(t.name + ": " + t.text);
	}

	public static void Quit()
	{
		// The quit broadcast comes before saving, so prefs written by its handlers are saved too.
		Engine.Broadcast("OnApplicationQuit", null);
		PlayerPrefs.Save();
	}
}
