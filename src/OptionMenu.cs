/*
 * Handles the settings panel: texture quality, shadows and sound each flip on a press counter and
 * use the counter's parity to choose their state. Start restores only the shadow state from
 * ObscuredPrefs. StartOption and EndOption work as a pair: the first freezes time and disables the
 * swipe and shoot components on GameLogic, and the second restores both.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using CodeStage.AntiCheat.Storage;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class OptionMenu : MonoBehaviour {

	public int FPSOn;
	public GameObject FPSGO;
	public Text FPS_Text;
	public GameObject GameLogic;

	public int ShadowsInt;
	public GameObject LightShadow;
	public GameObject Light;
	public Text Shadow_Text;

	public int SoundsInt;
	public GameObject SoundGO;
	public Text Sound_Text;


	void Start () {
		// The stored Shadows value is the raw press count, so an even count means shadows off and
		// an odd count means shadows on.
		int GetShadowsInt = ObscuredPrefs.GetInt("Shadows");
		ShadowsInt = GetShadowsInt;
		if (GetShadowsInt % 2 == 0) {
			Shadow_Text.text = "SHADOW OFF";
			QualitySettings.shadowDistance = 0;
		} else {
			Shadow_Text.text = "SHADOW ON";
			QualitySettings.shadowDistance = 13;
		}
	}

	public void StartOption () {
		Time.timeScale = 0;
		GameLogic.GetComponent<MouseSwipe>().enabled = false;
		GameLogic.GetComponent<ShootScript>().enabled = false;
	}

	public void EndOption () {
		Time.timeScale = 1;
		GameLogic.GetComponent<MouseSwipe>().enabled = true;
		GameLogic.GetComponent<ShootScript>().enabled = true;
	}

	public void FPS () {
		// Odd counts select low quality. The first press makes FPSOn 1, giving masterTextureLimit
		// 1, which drops the top mip level. The second press makes it 2 and restores limit 0. The
		// saved value is 1 or 2, not the counter.
		FPSOn++;
		if (FPSOn % 2 != 0) {
			FPS_Text.text = "LOW QUALITY";
			QualitySettings.masterTextureLimit = 1;
			ObscuredPrefs.SetInt("QualitySettings", 1);
		} else {
			FPS_Text.text = "HIGH QUALITY";
			QualitySettings.masterTextureLimit = 0;
			ObscuredPrefs.SetInt("QualitySettings", 2);
		}
	}

	public void Shadows () {
		// The counter itself is saved here, so Start can recover its parity on the next launch.
		ShadowsInt++;
		if (ShadowsInt % 2 == 0) {
			Shadow_Text.text = "SHADOW OFF";
			QualitySettings.shadowDistance = 0;
			ObscuredPrefs.SetInt("Shadows", ShadowsInt);
		} else {
			Shadow_Text.text = "SHADOW ON";
			QualitySettings.shadowDistance = 13;
			ObscuredPrefs.SetInt("Shadows", ShadowsInt);
		}
	}

	public void Sounds () {
		// The first press makes the count 1 and mutes the sound. The saved Sounds value is 1 while
		// muted and 0 while audible.
		SoundsInt++;
		if (SoundsInt % 2 == 0) {
			AudioListener.volume = 1;
			Sound_Text.text = "SOUND ON";
			ObscuredPrefs.SetInt("Sounds", 0);
		} else {
			Sound_Text.text = "SOUND OFF";
			AudioListener.volume = 0;
			ObscuredPrefs.SetInt("Sounds", 1);
		}
	}

}
