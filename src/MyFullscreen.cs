/*
 * Shows a Unity Ads video when asked (LoadLevel does so before a scene loads), unless the player
 * bought the game free of ads (NoCommercial is 1). It initializes the service and shows the video
 * as soon as one is ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public class MyFullscreen : MonoBehaviour {

	public void ShowFullScreenVideo(){
		if (ObscuredPrefs.GetInt ("NoCommercial") == 0) {
			Advertisement.Initialize ("UNITY_ADS_GAME_ID", false);
			StartCoroutine(ShowAdWhenReady());
		}
	}

	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.isReady()) { yield return null;}
		Advertisement.Show ();
	}
}
