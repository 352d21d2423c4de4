/*
 * Leads the player through the tutorial scene's three shots. Each shot hides the pointing hands;
 * after the first and second hit the hint of the next step replaces the current one, and after the
 * third hit the tutorial is saved as done (TutorialDone = 1, which PlayMovie reads to skip it next
 * time) and MainMenu loads. StartScript plays the yes and you-got-it clips on hits, through this
 * object's AudioSource.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class TutorialScript : MonoBehaviour {

	public GameObject[] HandsGO;
	public GameObject Interaction1GO;
	public GameObject Interaction2GO;
	public GameObject Interaction3GO;

	public AudioClip YesSound;
	public AudioClip YouGotItSound;

	IEnumerator StartLoading(string LevelName) {
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone) {
			yield return async;
		}
	}

	public void DisabelHands(){
		for(int i = 0;i < HandsGO.Length;i++){
			HandsGO[i].SetActive(false);
		}
	}

	public void Interaction2(){
		Interaction1GO.SetActive(false);
		Interaction2GO.SetActive(true);
	}

	public void Interaction3(){
		Interaction2GO.SetActive(false);
		Interaction3GO.SetActive(true);
	}

	public void FinishTutorial(){
		ObscuredPrefs.SetInt("TutorialDone", 1);
		StartCoroutine("StartLoading", "MainMenu");
	}

	public void PlayYesSound(){
		GetComponent<AudioSource>().PlayOneShot(YesSound, 1f);
	}

	public void PlayYouGotItSound(){
		GetComponent<AudioSource>().PlayOneShot(YouGotItSound, 1f);
	}
}
