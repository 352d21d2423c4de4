/*
 * Shows the loading screen, saves the current scene's name under LastMenuScene, and then loads the
 * requested scene asynchronously.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class LoadMenuScene : MonoBehaviour {
	public GameObject LoadingScreen;
	
	
	IEnumerator StartLoading(string LevelName) {
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone) {
			yield return async;
		}
	}
	
	public void LoadLevelFunc(string LevelName){
		
		LoadingScreen.SetActive(true);
		
		ObscuredPrefs.SetString("LastMenuScene",Application.loadedLevelName);
		
		StartCoroutine("StartLoading",LevelName);
		
	}
}
