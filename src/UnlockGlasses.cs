/*
 * Deactivates each AllGlassesUnlocked entry whose paired neededEXP value is at or below the saved
 * experience; e.g. with 5000 experience, thresholds 0 and 3000 match but 10000 does not.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockGlasses : MonoBehaviour {

	public List<GameObject> AllGlassesUnlocked = new List<GameObject>();
	public List<int> neededEXP = new List<int>();
	
	void Start () {

		int MyEXP = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Experience");
		for(int i=0;i < neededEXP.Count;i++){
			if(neededEXP[i] <= MyEXP){

				AllGlassesUnlocked[i].SetActive(false);
			}
		}
	}
}
