/*
 * Turns the player model by a value: yaw is 180 + value·360 degrees, so 0.25 gives 270°.
 */
using UnityEngine;

public class TurnPlayerCustom : MonoBehaviour {

	public GameObject PlayerGO;
	public GameObject PlayerPos;
	RectTransform UI_Element;
	float realx;

	void Start () {
	
	}
	public void Rotation(float RotationV){
		PlayerGO.transform.eulerAngles = new Vector3(5.631531f,180 + (RotationV* 360),0);
	}

	void Update () {
	
	}
}
