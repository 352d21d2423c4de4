using UnityEngine;

public static partial class Scenes
{
	static LoadLevel MenuMain(GameObject canvas) { return Add<LoadLevel>(Make("LoadLevel", canvas)); }
}
