/*
 * Runs the two-player intro. StartFirstAnimation picks each side's character and plays the camera
 * and idle animations. Start_MultiPlayer_GameNow then hides player two's models, plays the start
 * animation and begins the countdown. After three beeps one waitTime apart, the coroutine plays
 * the go sound, disables this Animator, marks the Matchmaker game as started and calls StartGame2.
 * Start_MultiPlayer_GameNow uses PlayerGO, so StartFirstAnimation must run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StartMultiPlayerGame : MonoBehaviour
{
	public List<GameObject> AllAvaibleChars = new List<GameObject>();
	public List<GameObject> AllAvaibleChars_Player2 = new List<GameObject>();
	public Image StartCounterImage;
	public Sprite[] StartImages;
	public AudioClip BeepSound1,BeepSound2,BeepSound3,GoSound;
	public GameObject PlayerGO,PlayerGO2,MatchMakerGO,Ingame_Border_GO;

	public void StartFirstAnimation(){
		int Buying_Player_Int=ObscuredPrefs.GetInt("YourPlayer");
		// Values above 1 fall back to character 0, so a stored 3 selects index 0.
		if(Buying_Player_Int>1){
			Buying_Player_Int=0;
		}		
		PlayerGO=AllAvaibleChars[Buying_Player_Int];
		// Player two's character comes from the Matchmaker's CharacterInt and is clamped the same
		// way.
		int Buying_Player2_Int=MatchMakerGO.GetComponent<Matchmaker>().CharacterInt;
		if(Buying_Player2_Int>1){
			Buying_Player2_Int=0;
		}		
	
		PlayerGO2=AllAvaibleChars_Player2[Buying_Player2_Int];
		GetComponent<Animator>().Play ("MultiPlayerStartCam");
		PlayerGO.GetComponent<Animator>().Play ("StartIdle");
		PlayerGO2.GetComponent<Animator>().Play ("StartIdlePlayer2");
		
	}

	public void Start_MultiPlayer_GameNow(){

		Ingame_Border_GO.SetActive(true);
		for(int i=0;i<AllAvaibleChars_Player2.Count;i++){
			AllAvaibleChars_Player2[i].SetActive(false);
		}

		PlayerGO.GetComponent<Animator>().Play ("StartAnimation");
		StartCoroutine(WaitAndPrint(1f));
		StartCounterImage.gameObject.SetActive(true);
		
		GetComponent<Animator>().Play ("MainCamAnimation");
		// The camera Animator runs only during the countdown, and the coroutine disables it at the
		// end.
		GetComponent<Animator>().enabled=true;
		GetComponent<StartScript>().ScoreInt=0;
		GetComponent<StartScript>().StartBtnGO.SetActive(false);
		
		
	}
	
	IEnumerator WaitAndPrint(float waitTime) {
			StartCounterImage.sprite=StartImages[0];
			GetComponent<AudioSource>().PlayOneShot(BeepSound1, 1);
			yield return new WaitForSeconds(waitTime);
			StartCounterImage.sprite=StartImages[1];
			GetComponent<AudioSource>().PlayOneShot(BeepSound2, 1);
			yield return new WaitForSeconds(waitTime);
			StartCounterImage.sprite=StartImages[2];
			GetComponent<AudioSource>().PlayOneShot(BeepSound3, 1);
		
			// StartBool is set on the third beep, one waitTime before the go sound.
			PlayerGO.GetComponent<Animator>().SetBool("StartBool",true);
			
			yield return new WaitForSeconds(waitTime);
			GetComponent<AudioSource>().PlayOneShot(GoSound, 1);
			StartCounterImage.gameObject.SetActive(false);
		
		
		
		GetComponent<Animator>().enabled=false;
		MatchMakerGO.GetComponent<Matchmaker>().GameStartedBool=true;

		GetComponent<StartScript>().StartGame2();
	}
}
