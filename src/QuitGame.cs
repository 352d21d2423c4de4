/*
 * Signs out of Google Play Games when the application quits.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class QuitGame : MonoBehaviour {

	void OnApplicationQuit () {
		PlayGamesPlatform.Instance.SignOut();
	}
}
