using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class PlayerOnline : MonoBehaviour {

	public Text PlayersOnlineText;

	string successLogin;

	string ObscuredPrefsString;
	string PlayerDLString;

	public int ValueInt;

	#if UNITY_ANDROID	
	void Awake () {

	}
	#endif

	public void ExitThisScene () {
		ValueInt--;
	}

	IEnumerator Update2 (WWW w){
		yield return w;
		
		if (w.error == null) {
		}
	}	



	IEnumerator DownloadFunc (WWW w2){

		yield return w2;	
		if (w2.error == null){
			PlayerDLString = w2.text;
		}

		if (w2.isDone) {
			int.TryParse(PlayerDLString, out ValueInt);
			Debug.Log("PlayersOnlineText: " + ValueInt.ToString(string.Empty));
			PlayersOnlineText.text = (ValueInt + 1).ToString(string.Empty); 
		}


	}

}
