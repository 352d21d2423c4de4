/*
 * Handles menu buttons that store a game mode in ObscuredPrefs and start scene loads. A load goes
 * either through the sibling LoadMenuScene, for the selection scene, or through this class's own
 * LoadLevelFunc. LockedGO, PleaseConnectGO, PopUpGO and SpecialPayerGO block a load or are shown
 * in its place.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class LoadLevel : MonoBehaviour {
	public GameObject LoadingScreen;
	public GameObject LoadingCircle;
	
	public GameObject SelectionBallGO;
	public GameObject LockedGO;
	public GameObject PopUpGO;
	
	public bool Connected_Bool;
	public GameObject PleaseConnectGO;

	public bool CommercialBool;
	public GameObject CommercialGO;
	
	public bool MultiPlayer_Selection;
	public GameObject SpecialPayerGO;
	
	
	IEnumerator StartLoading(string LevelName) {
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone) {
			yield return async;
		}
	}
	
	/// <summary>
	/// Mode 2 is refused with a sound and a popup when the sibling GameModeSelection's LocationInt
	/// is above 3. Any other mode loads only if LockedGO is inactive.
	/// </summary>
	public void GameMode(int GameModeInt){
		
		if (GameModeInt == 2 && GetComponent<GameModeSelection>().LocationInt > 3) {
			GetComponent<PlaySingleSound>().PlaySound ();
			PopUpGO.SetActive(true);
		}else {
			if (!LockedGO.activeSelf) {
				ObscuredPrefs.SetInt("GameMode",GameModeInt);
				GetComponent<LoadMenuScene>().LoadLevelFunc("SelectionScene");
			}else {
				GetComponent<PlaySingleSound>().PlaySound ();
			}
		}
		
	}

	public void OfflineMode(int GameModeInt){
			ObscuredPrefs.SetInt("GameMode",GameModeInt);
			GetComponent<LoadMenuScene>().LoadLevelFunc("SelectionScene");
	}

	
	public void MultiPlayer(string Level_Name){
		if (Connected_Bool) {
			LoadLevelFunc(Level_Name);
		}else {
			PleaseConnectGO.SetActive(true);
		}
	}
	
	public void LoadLevelFunc(string LevelName){
		if(LoadingScreen){
			LoadingScreen.SetActive(true);
		}
		// Time.timeScale is global and stays set across scene loads, so it is reset here in case a
		// pause set it to zero.
		Time.timeScale = 1.0f;
		if (CommercialBool) {
			CommercialGO.GetComponent<MyFullscreen>().ShowFullScreenVideo();
		}
		
		StartCoroutine("StartLoading",LevelName);
		
	}
	
	/// <summary>
	/// Loads only when the selection ball reports HaveBoolTrue and SpecialPayerGO is hidden. A
	/// multiplayer selection stores GameMode 100 and loads Level2; otherwise Level1 is loaded.
	/// </summary>
	public void LoadLevelCheckBall(){
		if (SelectionBallGO.GetComponent<SelectionBall>().HaveBoolTrue == true) {
			if (!SpecialPayerGO.activeSelf) {
				GetComponent<ShowGameObject>().Show ();
				if(!MultiPlayer_Selection){
					LoadLevelFunc("Level1");
				}else {
					GetComponent<ShowGameObject>().Show ();
					ObscuredPrefs.SetInt ("GameMode", 100);
					LoadLevelFunc("Level2"); 
				}
			}

		}
		
	}
}
