// Stand-in for the Code Stage Anti-Cheat Toolkit's obscured prefs: stores plainly through PlayerPrefs, decodes nothing.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	// Each value keeps its type, as PlayerPrefs does: a key saved as another type reads as the default.
	public static class ObscuredPrefs
	{
		public static int GetInt(string key) { return PlayerPrefs.GetInt(key); }
		public static void SetInt(string key, int value) { PlayerPrefs.SetInt(key, value); }
		public static string GetString(string key) { return PlayerPrefs.GetString(key); }
		public static void SetString(string key, string value) { PlayerPrefs.SetString(key, value); }
		public static void DeleteAll() { PlayerPrefs.DeleteAll(); }
	}
}
