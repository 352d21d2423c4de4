/*
 * Lets the player step through four multiplayer modes, 0 to 3, and stores the matching entry fee
 * (5, 50, 200 or 500) under EntyFee, which Matchmaker deducts from gold on a quit or pause during
 * a match.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MultiPlayer_Modes : MonoBehaviour
{


	public Text Game_Mode_Text;

	public int GameModeInt;
	public int EntyFeeInt;

	public Text EntyFee_Text;


	public Text Price_Text;


	// Use this for initialization
	void Start ()
	{
		



		GameModeInt = 0;

		// Right then Left ends at mode 0, so the fee of 5 is stored at start.
		Game_Mode_Right ();
		Game_Mode_Left ();
      
	}


	public void Game_Mode_Left()
	{
		// Stepping past either end clamps, so pressing left at mode 0 just stores the fee of 5
		// again.
		GameModeInt -= 1;
		if (GameModeInt < 0) {
			GameModeInt = 0;
		}


		if (GameModeInt == 0) {
			EntyFeeInt = 5;
			ObscuredPrefs.SetInt ("EntyFee", 5);
		}
		if (GameModeInt == 1) {
			EntyFeeInt = 50;
			ObscuredPrefs.SetInt ("EntyFee", 50);
		}
		if (GameModeInt == 2) {
			EntyFeeInt = 200;
			ObscuredPrefs.SetInt ("EntyFee", 200);
		}
		if (GameModeInt == 3) {
			EntyFeeInt = 500;
			ObscuredPrefs.SetInt ("EntyFee", 500);
		}
	}


	public void Game_Mode_Right()
	{


		GameModeInt += 1;
		if (GameModeInt > 3) {
			GameModeInt = 3;
		}

		if (GameModeInt == 0) {
			EntyFeeInt = 5;
			ObscuredPrefs.SetInt ("EntyFee", 5);
		}
		if (GameModeInt == 1) {
			EntyFeeInt = 50;
			ObscuredPrefs.SetInt ("EntyFee", 50);
		}
		if (GameModeInt == 2) {
			EntyFeeInt = 200;
			ObscuredPrefs.SetInt ("EntyFee", 200);
		}
		if (GameModeInt == 3) {
			EntyFeeInt = 500;
			ObscuredPrefs.SetInt ("EntyFee", 500);
		}
	}



}
