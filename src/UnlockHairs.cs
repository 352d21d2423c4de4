/*
 * Deactivates each AllHairsLocked entry whose paired neededEXP value is at or below the saved
 * experience, once at Start; the two lists must line up by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockHairs : MonoBehaviour {

	public List<GameObject> AllHairsLocked = new List<GameObject>();
	public List<int> neededEXP = new List<int>();
	
	void Start () {
	


		int MyEXP= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Experience");
		for(int i=0;i < neededEXP.Count;i++){
			if(neededEXP[i] <= MyEXP){

				AllHairsLocked[i].SetActive(false);
			}
		}
	}
}
