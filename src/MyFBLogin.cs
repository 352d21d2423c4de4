/*
 * LikeUs opens the page, calls GetGold while FBlike is 0 and then sets FBlike to 1, after which
 * Awake hides this object on later loads. OnHideUnity sets timeScale to 0 while the game is hidden
 * and back to 1 when it is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MyFBLogin : MonoBehaviour {
	
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "https://www.facebook.com/ExampleStudio/";
	public GameObject LikeBtn;
	public GameObject GlobalGoldGO;
	string FBLinkString = FACEBOOK_URL;
	
	void Awake(){
		if(ObscuredPrefs.GetInt("FBlike") != 0){
			gameObject.SetActive(false);
		}
	}
	void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// pause the game - we will need to hide
			Time.timeScale = 0;
			
			
		}
		else
		{
			// start the game back up - we're getting focus again
			if(ObscuredPrefs.GetInt("FBlike") == 0){
				GetGold();
			}

			LikeBtn.GetComponent<Button>().enabled = false;
			
			Time.timeScale = 1;
			
		}}
	//FaceBook
	public void LikeUs(){
		Debug.Log ("FB Logged in");
		
		Application.OpenURL (FBLinkString);
		if(ObscuredPrefs.GetInt("FBlike") == 0){
			GetGold();
		}

		LikeBtn.GetComponent<Button>().enabled = false;
		ObscuredPrefs.SetInt ("FBlike", 1);
	}

	/// <summary>
	/// Passes -75 to GlobalGoldScript.CalcGold.
	/// </summary>
	void GetGold(){
		GlobalGoldGO.GetComponent<GlobalGoldScript> ().CalcGold (-75);

	}
}
