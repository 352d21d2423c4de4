/*
 * Syncs saved progress with a remote server, keyed by the device's Android ID. On the first run it
 * inserts a record, downloads what the server holds for this device, and writes the known keys
 * back into ObscuredPrefs. On later runs it only uploads the current values. Progress travels as
 * one slash-separated string of key/value pairs built from PlayerPrefStrings. That list also
 * limits which downloaded keys get written.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using System.Collections.Generic;

public class AndroidID : MonoBehaviour
{

	string android_id;
	public Text AndroidText;
	string PlayerProgress;

	string successLogin;

	string PlayerPrefsString;
	string PlayerPrefsValue;
	string successLogin1;
	int counter;

	string vergleich;
	string PlayerDLString;

	/// <summary>
	/// Pref keys uploaded in this order, and the only keys a download is allowed to overwrite.
	/// </summary>
	public List<string>	PlayerPrefStrings = new List<string>();

	public bool FullVersionBool;
	public GameObject FullVersionGO;

	void Awake()
	{
		// Reads Settings.Secure android_id through the Java bridge; this value identifies the
		// device in every request.
		AndroidJavaClass up = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject> ("getContentResolver");
		AndroidJavaClass secure = new AndroidJavaClass ("android.provider.Settings$Secure");
		android_id = secure.CallStatic<string> ("getString", contentResolver, "android_id");

		// A stored 0, which is also what a missing key returns, means the insert has not yet
		// succeeded.
		if (ObscuredPrefs.GetInt ("FirstTimeUpload") == 0) {

			FirstTime ();
			// Set before the insert finishes; Register puts it back to 0 if the request fails, so
			// the next launch tries the insert again.
			ObscuredPrefs.SetInt ("FirstTimeUpload", 1);

		} else {

			for (int i = 0; i < PlayerPrefStrings.Count; i++) {
				
				// Appends "key/value/" for each entry, e.g. Gold=120 and Experience=30 give
				// "Gold/120/Experience/30/".
				PlayerProgress += PlayerPrefStrings [i] + "/" + ObscuredPrefs.GetInt (PlayerPrefStrings[i]) + "/";
			}


			Debug.Log ("PlayerProgres: " + PlayerProgress);

			WWWForm UploadForm = new WWWForm ();
			UploadForm.AddField ("DeviceID", android_id);
			UploadForm.AddField ("GameProgress", PlayerProgress);

			WWW w = new WWW ("http://203.0.113.10/UpdateBSF.php", UploadForm);
			StartCoroutine (Update (w));

			Debug.Log ("UpdateTable");

		}

	}

	public void FirstTime(){

		for (int i = 0; i < PlayerPrefStrings.Count; i++) {

			PlayerProgress += PlayerPrefStrings [i] + "/" + ObscuredPrefs.GetInt (PlayerPrefStrings[i]) + "/";
		}


		Debug.Log ("PlayerProgres: " + PlayerProgress);

		WWWForm UploadForm = new WWWForm ();
		UploadForm.AddField ("DeviceID", android_id);
		UploadForm.AddField ("GameProgress", PlayerProgress);

		WWW w = new WWW ("http://203.0.113.10/InsertBSF.php", UploadForm);
		StartCoroutine (Register (w));

	}


	/// <summary>
	/// Waits for the upload to finish and does nothing with the response.
	/// </summary>
	IEnumerator Update(WWW w){

		yield return w;
		if (w.error == null) {

		}

	}





	IEnumerator Register(WWW w){

		yield return w;
		if (w.error == null) {
		
			string vergleich = w.text;
			Debug.Log (vergleich);
			// The server's stored progress is fetched only after a successful insert.
			if (w.isDone) {
				WWWForm DownloadForm = new WWWForm ();
				DownloadForm.AddField ("DeviceID", android_id);
				WWW w2 = new WWW ("http://203.0.113.10/DownloadBSF.php", DownloadForm);
				StartCoroutine (DownloadFunc (w2));
				Debug.Log ("Downloading");

			}



		} else {
			ObscuredPrefs.SetInt ("FirstTimeUpload", 0);
		}

	}

	/// <summary>
	/// Walks the reply one character at a time, closing a pair at every second slash. For
	/// "Gold/120/", the first slash yields key "Gold". The second yields "Gold/120/" with the
	/// slashes and key removed, so "120" parses to 120, or 0 if it cannot be parsed.
	/// </summary>
	IEnumerator DownloadFunc(WWW w2){

		yield return w2;
		if (w2.error == null) {
			PlayerDLString = w2.text;
		}

		// If the request failed and nothing was stored, the null check skips parsing entirely.
		for (int i = 0; PlayerDLString != null && i < PlayerDLString.Length; i++) {

			successLogin1 += PlayerDLString [i];

			if (PlayerDLString [i] == '/') {

				counter++;

				if (counter == 1) {
					PlayerPrefsString = successLogin1;
					PlayerPrefsString = PlayerPrefsString.Replace ("/", string.Empty);
				} 

				if (counter == 2) {
					PlayerPrefsValue = successLogin1;
					PlayerPrefsValue = PlayerPrefsValue.Replace ("/", string.Empty);
					PlayerPrefsValue = PlayerPrefsValue.Replace (PlayerPrefsString, string.Empty);

					int ValueInt;
					int.TryParse (PlayerPrefsValue, out ValueInt);

					Debug.Log (PlayerPrefsString + " " + ValueInt);

					if (PlayerPrefStrings.Contains (PlayerPrefsString)) {
						ObscuredPrefs.SetInt (PlayerPrefsString, ValueInt);
					}



					counter = 0;
					successLogin1 = string.Empty;
				}


			}

		}

		// The bonus is applied only while the stored ProVersionBool is 0. Progress is then rebuilt
		// from scratch and uploaded so the server holds the new values.
		if (w2.isDone && FullVersionBool == true) {
			FullVersionGO.SetActive (true);

			int ProVersionInt = ObscuredPrefs.GetInt ("ProVersionBool");

			if(ProVersionInt == 0){

				int getGold = ObscuredPrefs.GetInt ("Gold");
				getGold += 200;
				ObscuredPrefs.SetInt ("Gold", getGold);
				ObscuredPrefs.SetInt ("Cloth19Store", 1);


				ObscuredPrefs.SetInt ("NoCommercial", 1);


				PlayerProgress = string.Empty;

				for (int i = 0; i < PlayerPrefStrings.Count; i++) {

					PlayerProgress += PlayerPrefStrings [i] + "/" + ObscuredPrefs.GetInt (PlayerPrefStrings[i]) + "/";
				}


				Debug.Log ("PlayerProgres: " + PlayerProgress);

				WWWForm UploadForm = new WWWForm ();
				UploadForm.AddField ("DeviceID", android_id);
				UploadForm.AddField ("GameProgress", PlayerProgress);

				WWW w = new WWW ("http://203.0.113.10/UpdateBSF.php", UploadForm);
				StartCoroutine (Update (w));
				Debug.Log ("UpdateTable");
			}
		}

	}

}
