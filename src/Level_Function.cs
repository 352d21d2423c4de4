/*
 * Works out the player's level from the stored experience total, shows it in this object's Text,
 * and saves it as MyLevel. The level comes from a table of 120 thresholds that starts at 2000 and
 * grows 5% per step.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Level_Function : MonoBehaviour {
	public List<float> LevelEXP = new List<float> ();
	public float ProgressionF = 1.07f;
	
	float LevelStartEXP;
	int smallest;
	
	void Start () {
		LevelStartEXP = 2000f;
		
		for (int i = 0; i < 120 ; i++) {
			if (i != 0) {
				float CurrentEXP = LevelEXP[i-1] * 1.05f;
				LevelEXP.Add (CurrentEXP);
			}else {
				LevelEXP.Add (LevelStartEXP);
			} 
		}
		
		int MyExp = ObscuredPrefs.GetInt("Experience");
		
		// The loop counts how many thresholds the experience fully covers, then adds one. For
		// example, 3000 leaves 1000 after the first threshold, so smallest is 1 and becomes 2.
		for (int i = 0; i < LevelEXP.Count; i++) {
			MyExp -= (int)LevelEXP[i];
			if (MyExp > 0) {
				smallest = i + 1;
			}
		}
		
		smallest += 1;
		
		if (smallest < 1) {
			smallest = 1;
		}
		
		GetComponent<Text>().text = smallest.ToString();
		
		
		ObscuredPrefs.SetInt("MyLevel",smallest);
	}
}
