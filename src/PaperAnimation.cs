/*
 * Enables SecondGO's Animator, so one animation can start another.
 */
using UnityEngine;



public class PaperAnimation : MonoBehaviour {

	public GameObject SecondGO;


	public void AcitvateSecondObject () {
		SecondGO.GetComponent<Animator>().enabled = true;
	}


}
