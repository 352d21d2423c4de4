/*
 * Wraps Unity Ads: it initializes the service, waits until an ad is ready, and shows plain or
 * rewarded videos. A finished rewarded video grants extra time and an extra ball, opens the
 * Training scene, or rolls a random gold reward. Each rewarded path initializes again with the
 * same game id, checks the rewardedVideoZone placement, and acts only inside the result callback.
 * Several coroutines poll readiness every frame, and RollBorderGO is shown with the gold roll and
 * hidden again by GetGoldFunc or GetItemsFunc.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class UnityTestAd : MonoBehaviour {

	public GameObject RollBorderGO;


	public bool IngameComOn;
	/// <summary>
	/// Ads are set up here only when IngameComOn is false; otherwise setup waits for the first show
	/// call.
	/// </summary>
	void Awake(){
		if(IngameComOn == false){
		if (Advertisement.isSupported) {
			Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
		} else {
		}

		TestUnityIsReady();

		}
	}



	public void ShowShortVideoADS(){
		Advertisement.Initialize ("UNITY_ADS_GAME_ID", false);
		StartCoroutine(ShowAdWhenReady());
	}



	IEnumerator ShowAdWhenReady() {
		// Loops one frame at a time until an ad is ready, so it never ends if none becomes ready.
		while (!Advertisement.isReady()) { yield return null;}
		Advertisement.Show ();
	}

	IEnumerator ShowRewardAdWhenReady() {
		while (!Advertisement.isReady()) { yield return null;}
		Advertisement.Show ("rewardedVideoZone");
	}

	public bool IsReadyBool;
	public void TestUnityIsReady(){
		StartCoroutine(IsUNityADSRDY());
	}
	IEnumerator IsUNityADSRDY() {
		while (!Advertisement.isReady()) { yield return null;}
		// Stays true once set; nothing here resets it.
		IsReadyBool = true;
	}


	////GET REWARD VIDEO

	int NoCommercialInt;

	public GameObject ADSGO;
	public Text DebugLogText;

	/// <summary>
	/// Shows the extra-time video straight away; if the rewarded placement is not ready, nothing is
	/// shown and StartScript is not called.
	/// </summary>
	public void ShowRewardVideoADS(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		PlayUnityVideoAd ();
	}

	IEnumerator ShowRewardVideoADSWhenRdy() {
		while (!Advertisement.isReady()) { yield return null;}
			PlayUnityVideoAd ();
	}





	//UnlockGym

	public void UnlockGym(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		StoreVideoADS ();
	}







	public void ShowUnityVideo(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		InGameVideoAds();
	}



	bool InGameVideoAds(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		if (Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					case ShowResult.Finished:
						resultBool = true;
						break;
					case ShowResult.Skipped:
						resultBool = false;
						break;
					case ShowResult.Failed:
						resultBool = false;
						break;

					}
				}
			});

			return resultBool;
		}else{
			return false;
		}
	}


	bool StoreVideoADS(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		if (Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					case ShowResult.Finished:
						resultBool = true;
						// Training loads only when the video is watched to the end; skipping or
						// failing leaves the scene as it is.
						gameObject.GetComponent<LoadLevel>().LoadLevelFunc("Training");
						break;
					case ShowResult.Skipped:
						resultBool = false;
						break;
					case ShowResult.Failed:
						resultBool = false;
						break;
					}
				}
			});
			return resultBool;
		}else{
			return false;
		}
	}
	public void GoTrainFunc(){
		StartCoroutine(GOToTraining());
	}
	IEnumerator GOToTraining(){
		// After 1.5 seconds both training values are set to 0 before Training loads.
		yield return new WaitForSeconds (1.5f);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TrainingPunchingBag",0);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TrainingSparring",0);
		gameObject.GetComponent<LoadLevel>().LoadLevelFunc("Training");

	}



















	//UNIQUE VIDEO FOR EXTRA TIME/BALL
	public GameObject StartGO;
	bool PlayUnityVideoAd(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		if (Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					case ShowResult.Finished:
						resultBool = true;
						// A finished video grants both extra time and an extra ball. Skip and
						// failure call both refusal methods instead, so StartScript hears back in
						// every case.
						StartGO.GetComponent<StartScript>().GetExtraTime();
						StartGO.GetComponent<StartScript>().GetExtraBall();
						break;
					case ShowResult.Skipped:
						resultBool = false;
						StartGO.GetComponent<StartScript>().DontGotExtraBall();
						StartGO.GetComponent<StartScript>().DontGotExtraTime();
						break;
					case ShowResult.Failed:

						resultBool = false;
						StartGO.GetComponent<StartScript>().DontGotExtraBall();
						StartGO.GetComponent<StartScript>().DontGotExtraTime();

						break;
					}
				}
			});

			return resultBool;
		}else{
			return false;
		}
	}

	public void GetItemsFunc(){
		RollBorderGO.SetActive(false);
	}

	IEnumerator GetItems(){
		yield return new WaitForSeconds (1.5f);
	}





	public void ShowRewardVideoADSGold(){
		PlayUnityVideoAdGold();
	}






	IEnumerator ShowRewardVideoADSGoldWhenRdy() {
		while (!Advertisement.isReady()) { yield return null;}
		PlayUnityVideoAdGold ();
	}

	public Text Gold_Text;
	public GameObject GlobalGoldText;
	int GetGold;
	bool PlayUnityVideoAdGold(){
		Advertisement.Initialize("UNITY_ADS_GAME_ID",false);
		if (Advertisement.isReady("rewardedVideoZone")) {
			bool resultBool = true;
			Advertisement.Show("rewardedVideoZone", new ShowOptions {
				pause = true,
				resultCallback = result => {
					switch (result)
					{
					case ShowResult.Finished:
						resultBool = true;

						RollBorderGO.SetActive(true);

						// The roll is uniform over 0..3000. Below 1500 gives 25 gold (half the
						// range), 1500–2250 gives 50, 2250–2800 gives 100, 2800–2999 gives 200,
						// and above 2999 gives 1000; e.g. 2500 gives 100.
						float RandomFloat = Random.Range(0f,3000);
						if(RandomFloat < 1500){
							GetGold = 25;
						}

						if(RandomFloat >= 1500 && RandomFloat < 2250){
							GetGold = 50;
						}

						if(RandomFloat >= 2250 && RandomFloat <= 2800){
							GetGold = 100;
						}

						if(RandomFloat > 2800 && RandomFloat < 2999){
							GetGold= 200;
						}

						if(RandomFloat > 2999){
							GetGold= 1000;
						}
						// GetGold is a field, so the amount shown is the last roll and stays until
						// the next finished video.
						Gold_Text.text = GetGold.ToString ();
						GlobalGoldText.GetComponent<GlobalGoldScript> ().CalcGold(-GetGold);
						Gold_Text.GetComponent<Animator>().Play("Gold_123");
						
						// FUNKTION/RANDOM GOLD
						break;
					case ShowResult.Skipped:
						resultBool = false;
						break;
					case ShowResult.Failed:

						resultBool = false;

						break;
					}
				}
			});

			return resultBool;
		}else{
			return false;
		}
	}

	public void GetGoldFunc(){
		// Closes the reward panel opened by a finished gold video; it changes no gold.
		RollBorderGO.SetActive(false);
	}


}
