/*
 * Each frame while LookBool is set, points RotationGO at LookAtGO and copies only its yaw onto
 * this object, keeping it upright.
 */
using UnityEngine;

public class LookAtScript : MonoBehaviour {
	public GameObject LookAtGO;
	public GameObject RotationGO;
	public bool LookBool;
	public void LookAtFunction(){

	}
	void Update(){
		if (LookBool) {
			RotationGO.transform.LookAt(LookAtGO.transform.position);
			gameObject.transform.eulerAngles = new Vector3 (0, RotationGO.transform.eulerAngles.y, 0);
		}
	}

}
