/*
 * When NoCommercial is 0, moves this RectTransform down once at start by Screen.height / 14.25,
 * about 89.8 for a 1280-pixel screen.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class RepositionBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if (ObscuredPrefs.GetInt ("NoCommercial") == 0) {

			GetComponent<RectTransform>().position = new Vector3(GetComponent<RectTransform>().position.x, GetComponent<RectTransform>().position.y - Screen.height / 14.25f, GetComponent<RectTransform>().position.z);


		}
	
	}
	

}
