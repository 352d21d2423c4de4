using UnityEngine;

public static partial class Scenes
{
	static void MenuOnline(GameObject canvas, LoadLevel loader) { }
}
