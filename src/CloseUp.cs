/*
 * Toggles the main camera between its starting orthographic view and a fixed perspective close-up
 * with a background border, from a UI call or the 1 key.
 */
using UnityEngine;

public class CloseUp : MonoBehaviour {

	public Vector3 CamCloseUP;
	public GameObject BGBorder;
	public GameObject MainCamGO;
	public GameObject CloseUpBtns;

	public Vector3 StartPos;

	int counter;

	// Use this for initialization
	void Start () {

		StartPos = MainCamGO.transform.position;

		CamCloseUP = new Vector3 (-1.64f,2.78f,-3.31f);
	
	}
	
	public void CloseUpFunc(){
	
		BGBorder.SetActive (true);
		MainCamGO.transform.position = CamCloseUP;
		MainCamGO.GetComponent<Camera> ().orthographic = false;

	}

	public void PressIt(){
	
		counter++;

		// Odd press counts show the close-up; even counts restore the starting view.
		if (counter % 2 != 0) {
		
			CloseUpFunc ();
		} else {
		
			NormalView ();
		}
	
	}

	public void NormalView(){
		BGBorder.SetActive (false);
		MainCamGO.transform.position = StartPos;

		MainCamGO.GetComponent<Camera> ().orthographic = true;

	}

	void Update(){
	
		if (Input.GetKeyDown ("1")) {

			PressIt ();

		}
	
	}

}
