/*
 * Loads a multiplayer scene asynchronously and logs its progress while waiting. It first shows the
 * loading screen if one is assigned and resets the time scale, then stores GameMode 100 once the
 * load has started.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class LoadMultiPlayerLevel : MonoBehaviour {
	public GameObject LoadingScreen;

	IEnumerator StartLoading(string LevelName) {
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone) {
			Debug.Log(async.progress);
			yield return async;
		}
	}
	
	public void LoadLevelFunc(string LevelName){
		if(LoadingScreen){
			LoadingScreen.SetActive(true);
		}
		Time.timeScale = 1.0f;
		StartCoroutine("StartLoading",LevelName);
		ObscuredPrefs.SetInt("GameMode",100);
	}
}
