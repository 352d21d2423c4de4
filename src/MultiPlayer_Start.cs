/*
 * Starts quick matches and rematches by driving Matchmaker, MultiPlayer_Opponent and the
 * StartScript and ShootScript on MainCamGO. A rematch runs StartRematch, then StartRematchDelay,
 * which waits 0.75 seconds, then RematchJOW, which hides the win board, starts a new game and
 * zeroes the score counters on both sides.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using CodeStage.AntiCheat.ObscuredTypes;


public class MultiPlayer_Start : MonoBehaviour {

	public GameObject NotEnoughGOldGO;

	public bool RematchBool;
	public GameObject WinboardGO;
	public GameObject IngameBorderGO;
	public GameObject MainCamGO;
	bool SendOnce;
	//Start QuickMatch
	public void StartQuickmatch(){
		GetComponent<ShowGameObject> ().Show ();
		GetComponent<Matchmaker> ().enabled = true;
		GetComponent<MultiPlayer_Opponent> ().enabled = true;
		GetComponent<Matchmaker> ().BeginnSearching ();
	}

	public void RestartGame(){

		//Has Gold
		int GetGold = ObscuredPrefs.GetInt("Gold");
		// A rematch is requested only when stored Gold covers EntyFee; otherwise a sound plays and
		// NotEnoughGOldGO appears.
		if(GetGold >= ObscuredPrefs.GetInt("EntyFee")){
			GetComponent<Matchmaker> ().enabled = true;
			GetComponent<Matchmaker> ().RematchInt =1;
		}
		else{
			GetComponent<PlaySingleSound>().PlaySound();
			NotEnoughGOldGO.SetActive(true);
		}
	}


	public void StartRematch()
	{
		// SendOnce blocks a second coroutine until RematchJOW clears it at its end.
		if (!SendOnce) {
			GetComponent<Matchmaker> ().syncedF = 0;
			StartCoroutine (StartRematchDelay ());
			SendOnce = true;
		}
	}

	IEnumerator StartRematchDelay(){

		MainCamGO.GetComponent<StartScript>().RandomInteger = 0;
		MainCamGO.GetComponent<StartScript>().ReCalcLocationTargets ();
		yield return new WaitForSeconds (0.75f);
		GetComponent<Matchmaker> ().StartDelayF = 3;
		GetComponent<Matchmaker> ().RematchReset ();
		GetComponent<Matchmaker> ().RematchInt = 0;
		MultiplayerController.Instance.RematchInt = 0;
		RematchJOW ();
	}

	public void RematchJOW(){
		WinboardGO.SetActive (false);
		IngameBorderGO.SetActive (false);
		
		// The game is started before the counters below are zeroed and both rematch flags cleared.
		GetComponent<Matchmaker>().Start_MultiPlayer_Game();
		
		MainCamGO.GetComponent<StartScript>().ScoreInt = 0;
		MainCamGO.GetComponent<StartScript>().NewScoreInt = 0;
		MainCamGO.GetComponent<StartScript>().MultiPlayer = 0;
		MainCamGO.GetComponent<StartScript>().MultiplierCounter = 0;
		MainCamGO.GetComponent<StartScript>().TotalShootsStarted = 0;
		MainCamGO.GetComponent<StartScript>().TotalShootsHitted = 0;
		GetComponent<MultiPlayer_Opponent>().ResetOpponent2 ();
		MainCamGO.GetComponent<ShootScript>().RematchFunc ();
		
		MainCamGO.GetComponent<StartScript>().RematchFunction2 ();
		
		
		
		GetComponent<Matchmaker> ().RematchInt = 0;
		MultiplayerController.Instance.RematchInt = 0;
		SendOnce = false;
	}
}
