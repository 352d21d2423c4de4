/*
 * On Awake, disables this object's AudioListener when the stored Sounds value is 1, and enables it
 * otherwise.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Sounds_OFF_ON : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
	{	
		if (ObscuredPrefs.GetInt("Sounds") == 1) {
			GetComponent<AudioListener>().enabled = false;
		} else {
			GetComponent<AudioListener>().enabled = true;
		}
	}
	

}
