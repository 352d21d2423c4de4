using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class MusicOFFCheck : MonoBehaviour {
///THIS NEEDS TO BE ACTIVATED ON ALL SCENES WITH MUSIC (ONLY LOOP MUSIC)

	public bool NoMusicBool;
	// Use this for initialization
	void Start () {
		if (ObscuredPrefs.GetInt ("MusicOn") ==2) {
			gameObject.GetComponent<AudioSource>().enabled = false;

		}
		else{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}

		
	}
}
