/*
 * Plays a three-step tutorial on a loop. Each step hides every picture, text, animation and
 * counter, then shows the set for the current stage for three seconds.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {

	public GameObject[] Pictures;
	public GameObject[] Texts;
	public GameObject[] AnimationGO;
	public GameObject[] CounterText;

	/// <summary>
	/// The four arrays are indexed together, so each needs at least three entries, all in the same
	/// order.
	/// </summary>
	int StageInt;

	public void StartIt(){
		this.gameObject.SetActive(true);
		StageInt = 0;
		StartCoroutine(CyclePages());
	}

	IEnumerator CyclePages() {
		for(int i = 0;i < Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}
		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);
		StageInt++;
		yield return new WaitForSeconds(3);


		for(int i = 0;i < Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}

		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);
		StageInt++;
		yield return new WaitForSeconds(3);


	
		for(int i = 0;i < Pictures.Length;i++){
			Pictures[i].SetActive(false);
			Texts[i].SetActive(false);
			AnimationGO[i].SetActive(false);
			CounterText[i].SetActive(false);
		}
		Pictures[StageInt].SetActive(true);
		Texts[StageInt].SetActive(true);
		AnimationGO[StageInt].SetActive(true);
		CounterText[StageInt].SetActive(true);

		// Stage reaches 2 after two increments from 0, so the last step holds for three seconds
		// and then restarts the coroutine from stage 0.
		if(StageInt == 2){
			StageInt = 0;
			yield return new WaitForSeconds(3);
			StartCoroutine(CyclePages());
		}

	}

}
