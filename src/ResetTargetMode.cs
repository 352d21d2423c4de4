/*
 * Sets the three saved target-mode values to zero so that progress starts over.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ResetTargetMode : MonoBehaviour {

	public void Reset_Target_Mode () {
	
		ObscuredPrefs.SetInt ("TargetScoreStage", 0);
		ObscuredPrefs.SetInt ("TargetSafeMultiplier", 0);
		ObscuredPrefs.SetInt ("TargetSafedScore", 0);
	}
	

}
