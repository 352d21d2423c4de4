/*
 * Sets the saved NoStartBanner value to zero whenever this object starts.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ResetTargetScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		ObscuredPrefs.SetInt ("NoStartBanner", 0);
	}
	

}
