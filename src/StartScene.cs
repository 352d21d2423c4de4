/*
 * Runs the single-player intro. Awake picks the stored character and plays the first camera and
 * idle animations, except in tutorial or GameMode 100. StartGame plays the start animation, shows
 * the counter and starts the countdown. The coroutine activates the DestroyGO objects, positions
 * the player, beeps three times one waitTime apart, then plays the go sound, stops the camera
 * Animator and calls StartGame2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class StartScene : MonoBehaviour
{
	public List<GameObject> AllAvaibleChars = new List<GameObject>();
	public Image StartCounterImage;
	public Sprite[] StartImages;
	public AudioClip BeepSound1,GoSound;
	public GameObject PlayerGO;
	public GameObject MainCamGO;
	public GameObject[] DestroyGO;
	public GameObject GameLogicGO;
	public bool TutorialBool;
	// Use this for initialization
	void Awake ()
	{
		
		
		// In tutorial or GameMode 100, PlayerGO keeps its Inspector value, and StartGame uses that
		// value.
		if(!TutorialBool){
			int GameMode = ObscuredPrefs.GetInt("GameMode");
			if(GameMode!=100){
				
				int Buying_Player_Int=ObscuredPrefs.GetInt("YourPlayer");
				// Only 0 and 1 select a character, and larger values fall back to index 0.
				if(Buying_Player_Int<=1){
					PlayerGO=AllAvaibleChars[Buying_Player_Int];
				}else{
					PlayerGO=AllAvaibleChars[0];
				}
				
				MainCamGO.GetComponent<Animator>().Play("FirstCam");
				PlayerGO.GetComponent<Animator>().Play("StartIdle");
			}
		}
		
	}
	
	public void StartGame()
	{
		PlayerGO.GetComponent<Animator>().Play("StartAnimation");
		StartCoroutine(WaitAndPrint(1f));
		StartCounterImage.gameObject.SetActive(true);
		
		MainCamGO.GetComponent<Animator>().Play("MainCamAnimation");
		MainCamGO.GetComponent<Animator>().enabled=true;
		GameLogicGO.GetComponent<StartScript>().ScoreInt=0;
		GameLogicGO.GetComponent<StartScript>().StartBtnGO.SetActive(false);
	}
	
	IEnumerator WaitAndPrint(float waitTime) {

		// Null entries are skipped, and the rest are activated before the countdown.
		for(int i=0;i<DestroyGO.Length;i++	){
			if(DestroyGO[i]){
				DestroyGO[i].SetActive(true);
			}
		}
		// The player is placed before the first beep.
		GameLogicGO.GetComponent<StartScript>().PositionPlayer();
		
			StartCounterImage.sprite=StartImages[0];
			GetComponent<AudioSource>().PlayOneShot(BeepSound1, 1);
			yield return new WaitForSeconds(waitTime);
			StartCounterImage.sprite=StartImages[1];
			GetComponent<AudioSource>().PlayOneShot(BeepSound1, 1);
			yield return new WaitForSeconds(waitTime);
			StartCounterImage.sprite=StartImages[2];
			GetComponent<AudioSource>().PlayOneShot(BeepSound1, 1);
		
			// StartBool is set on the third image, one waitTime before the go sound.
			PlayerGO.GetComponent<Animator>().SetBool("StartBool",true);
			
			yield return new WaitForSeconds(waitTime);
			GetComponent<AudioSource>().PlayOneShot(GoSound, 1);
			StartCounterImage.gameObject.SetActive(false);
		
		MainCamGO.GetComponent<Animator>().enabled=false;
		GameLogicGO.GetComponent<StartScript>().StartGame2();
	}
}
