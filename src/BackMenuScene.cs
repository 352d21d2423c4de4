/*
 * Shows a loading screen and loads the scene saved as LastMenuScene asynchronously. It loads
 * MainMenu instead when that scene is already open, the current name is empty, or the target is
 * Tutorial.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class BackMenuScene : MonoBehaviour {


	public GameObject LoadingScreen;

	AsyncOperation async1;

	IEnumerator StartLoading(string LevelName)
	{
		if (Application.loadedLevelName == LevelName || Application.loadedLevelName == string.Empty || "Tutorial" == LevelName) {
			async1 = Application.LoadLevelAsync ("MainMenu");
		
		} else {
			async1 = Application.LoadLevelAsync (LevelName);

		}

		while (!async1.isDone) {

			Debug.Log (async1.progress);

			yield return async1;
		}

	}

	public void LoadLevelFunc(){

		LoadingScreen.SetActive (true);

		StartCoroutine ("StartLoading", ObscuredPrefs.GetString ("LastMenuScene"));


	}


}
