/*
 * Decides at start whether to query a server with the Android device ID, and from the reply and
 * stored flags either shows a download banner or grants a one-time 1000-gold reward. Persistent
 * state lives in ObscuredPrefs: GetReward moves from 0 to 1 when either click handler opens the
 * store page, then to 2 once the reward is paid, and DoNotShowItAgainBro, toggled by
 * DoNotShotItAgain, turns off the counter path. CheckIt builds the request and passes it to one of
 * two coroutines that handle the reply the same way.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class CheckDownload : MonoBehaviour
{
	string PlayerDLString;
	string android_id;

	public GameObject ShowDownloadBannerGO;
	public GameObject ShowRewardBannerGO;

	/// <summary>
	/// Counts clicks on this instance only and starts at 0, so the first click always sets the
	/// flag, whatever value is already stored.
	/// </summary>
	int ClickCounterInt;
	public Text DontShowItAgainText;

	public  bool BannerBool = false;

	public GameObject ShowBorderGOSHOW;



	void Start ()
	
	{
		CheckIt();
		
	}

	public void ShowBorderGO()
	{
		ShowBorderGOSHOW.SetActive(true);
	}

	public void DoNotShotItAgain()
	{
		if(ClickCounterInt % 2 == 0)
		{
			ObscuredPrefs.SetInt("DoNotShowItAgainBro", 1);
			DontShowItAgainText.text = "X";
		}
		else
		{
			DontShowItAgainText.text = string.Empty;
			ObscuredPrefs.SetInt("DoNotShowItAgainBro", 0);
		}
		ClickCounterInt = ClickCounterInt + 1;
	}

	public void CheckIt()
	{
		int DontShowItAgain = ObscuredPrefs.GetInt("DoNotShowItAgainBro");

		// When BannerBool is true, the counter and the suppress flag are skipped and the request
		// is always sent.
		if(BannerBool == false)
		{
			if(DontShowItAgain == 0)
			{
				int getCounter = ObscuredPrefs.GetInt("CheckItCounter");
				
				// Stored values 0 to 3 only count up; from then on the values 4, 8 and 12 pass the
				// modulo test, so the server is asked on every fourth call.
				if(getCounter > 3)
				{
					
					if(ObscuredPrefs.GetInt("GetReward") == 1)
					{
						// After a store click, forcing 4 sends the request on this call, and the
						// stored counter then becomes 5.
						getCounter = 4;
					}

					if(getCounter % 4 == 0)
					{
						
						// Reads the device's Android ID through Unity's Android Java bridge.
						AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
						AndroidJavaObject currentActivity= jclass.GetStatic<AndroidJavaObject>("currentActivity");
						AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
						AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
						android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");
						
						WWWForm form = new WWWForm();
						form.AddField("DeviceID", android_id);
						
						WWW w = new WWW("http://203.0.113.10/CheckUSF.php", form);
						{
							StartCoroutine(DownloadFunc(w));
						}
						
					}
					
				}
				
				getCounter = getCounter + 1;
				
				ObscuredPrefs.SetInt("CheckItCounter", getCounter);
			}
		}
		else
		{
			AndroidJavaClass jclass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity= jclass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
			AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
			android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");
			
			WWWForm form = new WWWForm();
			form.AddField("DeviceID", android_id);
			
			WWW w = new WWW("http://203.0.113.10/CheckUSF.php", form);
			{
				StartCoroutine(DownloadFunc2(w));
			}
		}
	}

	public void ClickOnDownloadPopup()
	{
		ObscuredPrefs.SetInt("GetReward", 1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.StreetSoccerFlick");
	}

	public void ClickOnDownloadBanner()
	{
		ObscuredPrefs.SetInt("GetReward", 1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarmeTia.StreetSoccerFlick");
	}

	IEnumerator DownloadFunc(WWW w1)
	{
		yield return w1;
		
		// On a failed request the field keeps its earlier value, which is null on first use, so
		// the else branch runs.
		if (w1.error == null)
		{
			PlayerDLString = w1.text;
		}
		
		if (w1.isDone)
		{
			if(PlayerDLString == "DeviceIDExist")
			{
				// Paying only while GetReward is 1 and then setting it to 2 means the gold bonus
				// is granted once.
				if(ObscuredPrefs.GetInt("GetReward") == 1)
				{
					ShowRewardBannerGO.SetActive(true);
					
					int getGold = ObscuredPrefs.GetInt("Gold");
					
					getGold = getGold + 1000;	
					
					ObscuredPrefs.SetInt("Gold", getGold);
					ObscuredPrefs.SetInt("DoNotShowItAgainBro", 1);
					ObscuredPrefs.SetInt("GetReward", 2);
				}
				
			}
			else
			{
				// The download banner appears only if the store link has never been clicked.
				if(ObscuredPrefs.GetInt("GetReward") == 0)
				{
					ShowDownloadBannerGO.SetActive(true);
					ObscuredPrefs.SetInt("NotInstalledYet", 1);
				}
				
			}
		}
	}

	/// <summary>
	/// Handles the reply like DownloadFunc and adds logging; CheckIt uses it when BannerBool is
	/// true.
	/// </summary>
	IEnumerator DownloadFunc2(WWW w2)
	{
		yield return w2;
		
		Debug.Log("DEVICE EXIST" + w2);
		if (w2.error == null)
		{
			
			PlayerDLString = w2.text;
			
		}
		
		if (w2.isDone)
		{
			
			if(PlayerDLString == "DeviceIDExist")
			{	
				Debug.Log("GetReward " + ObscuredPrefs.GetInt("GetReward"));
				if(ObscuredPrefs.GetInt("GetReward") == 1)
				{
					ShowRewardBannerGO.SetActive(true);
					
					int getGold = ObscuredPrefs.GetInt("Gold");
					
					getGold = getGold + 1000;	
					
					ObscuredPrefs.SetInt("Gold", getGold);
					ObscuredPrefs.SetInt("DoNotShowItAgainBro", 1);
					ObscuredPrefs.SetInt("GetReward", 2);
				}
				
			}
			
			else
			{
				if(ObscuredPrefs.GetInt("GetReward") == 0)
				{
					ShowDownloadBannerGO.SetActive(true);
					ObscuredPrefs.SetInt("NotInstalledYet", 1);
				}
				
			}
		}	
	}
}
