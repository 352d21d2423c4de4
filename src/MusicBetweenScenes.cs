/*
 * Keeps one persistent LoopSound(Clone) music object in scenes marked with MusicLoopSceneBool,
 * creating it only when none exists, and destroys it in every other scene.
 */
using UnityEngine;

public class MusicBetweenScenes : MonoBehaviour {

	public bool MusicLoopSceneBool;
	public GameObject InstantiateGO;
	void Awake(){
		if(MusicLoopSceneBool){
			//LoopSound
			GameObject LoopSoundGO = GameObject.Find ("LoopSound(Clone)");
			if(!LoopSoundGO){
				//InstantiateLoopsound
				GameObject NewGO = Instantiate (InstantiateGO, transform.position, transform.rotation) as GameObject;
				DontDestroyOnLoad (NewGO.gameObject);
			}
		}
		else{
			GameObject LoopSoundGO = GameObject.Find ("LoopSound(Clone)");
			Destroy (LoopSoundGO);
		}
	}

}
