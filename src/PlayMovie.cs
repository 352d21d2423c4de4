/*
 * Runs the boot scene. It locks the screen to portrait, waits a quarter second, then loads
 * MainMenu asynchronously if the TutorialDone pref equals 1, or Tutorial otherwise. The
 * connectivity checks reuse the same load path. TestInternetConnection shows the no-connection
 * object when the network is unreachable, but the retry variant does nothing in that case.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

public class PlayMovie : MonoBehaviour {

	public GameObject InternetConnectionGO;
	public Sprite NewSplashScreenIMG;

	public  Image LoadingScreenImage;
	public string OnlineString;

	public GameObject LoadingScreen;
	public GameObject LoadingCircle;

	void Start () {
		Screen.orientation = ScreenOrientation.Portrait;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		StartCoroutine(PlayStartMovie());
	}
	
	public void ShowNoInternetConnection () {
		InternetConnectionGO.SetActive(true);
	}

	IEnumerator DownloadFunc (WWW w2){
		
		yield return w2;	
		// Only the exact text YouAreOnline counts as online. A failed request leaves OnlineString
		// unchanged.
		if (w2.error == null){
			OnlineString = w2.text;
		}
		
		if (w2.isDone) {
			
			Debug.Log(string.Empty + OnlineString);
			if (OnlineString == "YouAreOnline") {
				
				StartCoroutine(PlayStartMovie());
			} else {
				ShowNoInternetConnection();
			}
		}
	}
	
	public void TestInternetConnection () {
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine(PlayStartMovie());
		} else {
			ShowNoInternetConnection();
		}
		
	}
	
	public void TestInternetConnectionRetry () {
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine(PlayStartMovie());
		} 
		
		
	}

	protected IEnumerator PlayStartMovie() {	
		
		yield return new WaitForSeconds(.25f);
		// Any stored value other than 1 sends the player to the tutorial.
		int GetTutorialInt = ObscuredPrefs.GetInt("TutorialDone");
		if (GetTutorialInt == 1) {
			LoadLevel();
		} else {
			LoadLevel2();
		}
		
	}
	
	IEnumerator StartLoading(string LevelName) {
		AsyncOperation async1 = Application.LoadLevelAsync(LevelName);
		// Yielding the AsyncOperation suspends the coroutine until loading completes, so progress
		// is logged as the loop checks isDone.
		while (!async1.isDone) {
			Debug.Log(async1.progress);
			yield return async1;
		}
	}
	
	public void LoadLevel2 () {
		// The coroutine is started by name, so StartLoading receives the scene name as its single
		// argument.
		StartCoroutine("StartLoading", "Tutorial");
	}
	
	public void LoadLevel() {
		StartCoroutine("StartLoading", "MainMenu");
	}



}
