/*
 * Shows the end-of-match comparison and settles the entry fee in ObscuredPrefs. The player 1
 * fields are set from outside and the player 2 fields by MultiPlayer_Opponent; StartWinBoard runs
 * ShowWinBoard, which reveals points, shots, hits and hit percentage row by row, 0.35 seconds
 * apart with a cash sound, pays out, and finally stops the Matchmaker and clears both players'
 * totals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;

public class MultiPlayer_winBoard : MonoBehaviour {
	
	public AudioClip CashSound;
	
	public Text TotalPointsText_Player1;
	public Text TotalShotsText_Player1;
	public Text TotalHitsText_Player1;
	public Text PercentageText_Player1;
	public Text GoldText;
	
	public int TotalScoreInt2;
	public int TotalShotsInt;
	public int HitShotsInt;
	
	
	public Text TotalPointsText_Player2;
	public Text TotalShotsText_Player2;
	public Text TotalHitsText_Player2;
	public Text PercentageText_Player2;
	
	
	
	public int TotalScoreInt_Player2;
	public int TotalShotsInt_Player2;
	public int HitShotsInt_Player2;
	
	public GameObject MultiPlayerGO;
	bool GotItBool;

	bool WinBool;
	bool drawBool;
	//Cash SOund
	public void  CashSoundFunc () {
		gameObject.GetComponent<AudioSource>().clip = CashSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
	
	public void StartWinBoard(){
		StartCoroutine (ShowWinBoard());
	}
	
	public void Quit(){
		Application.LoadLevel ("MainMenu");
	}
	
	IEnumerator ShowWinBoard(){
		
		TotalPointsText_Player1.text = TotalScoreInt2.ToString ();
		// Hit rate in percent, 0 when no shots were taken; 7 hits of 10 shots gives 70, shown by
		// ToString("0") as a whole number.
		float PercantageF = TotalShotsInt > 0 ? HitShotsInt/(float)TotalShotsInt : 0f;
		PercantageF *= 100;
		
		
		
		TotalPointsText_Player2.text = TotalScoreInt_Player2.ToString ();
		float PercantageF2 = TotalShotsInt_Player2 > 0 ? HitShotsInt_Player2/((float)TotalShotsInt_Player2) : 0f;
		PercantageF2 *= 100;

		//Check Who Gets Cash
		if (TotalScoreInt2 > TotalScoreInt_Player2)
		{
			WinBool = true;
		}
		
		else{
			WinBool = false;
		}
		if(TotalScoreInt2 == TotalScoreInt_Player2){
			drawBool = true;
		}
		else{
			drawBool = false;
		}
		
		
		CashSoundFunc ();
		
		yield return new WaitForSeconds(0.35f);
		CashSoundFunc ();
		TotalShotsText_Player1.text = TotalShotsInt.ToString ();
		TotalShotsText_Player2.text = TotalShotsInt_Player2.ToString();
		yield return new WaitForSeconds(0.35f);
		CashSoundFunc ();
		TotalHitsText_Player1.text = HitShotsInt.ToString ();
		TotalHitsText_Player2.text = HitShotsInt_Player2.ToString();
		yield return new WaitForSeconds(0.35f);
		
		CashSoundFunc ();
		PercentageText_Player1.text = PercantageF.ToString ("0");
		PercentageText_Player2.text = PercantageF2.ToString ("0");
		yield return new WaitForSeconds(0.35f);
		CashSoundFunc ();
		//ADD WINS
		if (WinBool) {
			// The winner gets twice the fee less 10%: a fee of 100 adds 180 to Gold and 1 to
			// MultiPlayerWins.
			float Gold = ObscuredPrefs.GetInt ("EntyFee");
			Gold = Gold*2*0.9f;
			GoldText.text = ((int)Gold).ToString ();

			int getGold = ObscuredPrefs.GetInt ("Gold");
			getGold += (int)Gold;
			ObscuredPrefs.SetInt("Gold", getGold);

			


			int getWinns = ObscuredPrefs.GetInt ("MultiPlayerWins");
			getWinns++;
			ObscuredPrefs.SetInt("MultiPlayerWins", getWinns);

		}
		else{
			// A loss, and also a draw since WinBool is false then, subtracts 90% of the fee,
			// truncated: a fee of 100 removes 90.
			float Gold = ObscuredPrefs.GetInt ("EntyFee");
			Gold = Gold*0.9f;
			int getGold = ObscuredPrefs.GetInt ("Gold");
			getGold -= (int)Gold;
			ObscuredPrefs.SetInt("Gold", getGold);
			GoldText.text = "0";
		}
		// The branch above has already taken 90% of the fee, and this adds the same truncated
		// amount back, so a fee of 100 nets 0 Gold while the label shows 100.
		if (drawBool) {
			float Gold = ObscuredPrefs.GetInt ("EntyFee");
			GoldText.text = ((int)Gold).ToString ();
			
			int getGold = ObscuredPrefs.GetInt ("Gold");
			getGold += (int)(Gold*0.9f);
			ObscuredPrefs.SetInt("Gold", getGold);

		}
		
		yield return new WaitForSeconds (0.35f);
		// Runs after the payout, so the totals are read before ResetOpponent2 and the lines below
		// clear them.
		MultiPlayerGO.GetComponent<Matchmaker> ().GameStartedBool = false;
		MultiPlayerGO.GetComponent<Matchmaker> ().RematchReset ();
		MultiPlayerGO.GetComponent<Matchmaker> ().enabled = false;
		MultiPlayerGO.GetComponent<MultiPlayer_Opponent> ().ResetOpponent2 ();
		
		TotalShotsInt = 0;
		HitShotsInt = 0;
		TotalScoreInt2 = 0;
		
	}
	
}
