using UnityEngine;

public class AwesomeAnimation : MonoBehaviour {

	public GameObject PlayerGO;
	public GameObject BallGO;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown ("2")) {

			BallGO.GetComponent<Animator> ().Play ("Trick");
			PlayerGO.GetComponent<Animator> ().Play ("mixamo.com 0");




		}
	
	}
}
