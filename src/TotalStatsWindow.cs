/*
 * Works out the displayed power and accuracy from the selected character, the player's experience
 * and the selected ball, shows them as percentages, and saves them under TotalPOWER and
 * TotalACCURACY for other code.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class TotalStatsWindow : MonoBehaviour {

	public PlayerSelection PlayerSelectionScript;
	public Text AccuracyText;
	public Text SpeedText;
	public Text PowerText;
	public int ClothInt;
	public int BallStatsInt;

	public int PlayerPowerInt;
	public int PlayerAccuarcyInt;

	public int Power;
	public int AccuarcyInt;

	public SelectionBall SelectionBallScript;



		public void CalcIt(){
		// Both totals start from zero on every call, so calling CalcIt again after a selection
		// change does not pile up.
		AccuarcyInt = 0;
		Power = 0;
		// Characters with SpecialPlayers supply the base power and accuracy; all others start with
		// zero power and take accuracy from the ClothBoost preference.
		if(PlayerSelectionScript.AllAvaibleChars[PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers> () != null){
			Power = PlayerSelectionScript.AllAvaibleChars[PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers>().PowerInt;
			AccuarcyInt = PlayerSelectionScript.AllAvaibleChars[PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers>().AccuracyInt;
			
			int MyExperience = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Experience");
			// Experience is capped at 800000 and integer-divided by 20000, so the bonus runs from
			// 0 to 40 and is added to both stats; e.g. 250000 gives 12.
			if(MyExperience > 800000){
				MyExperience = 800000;
			}else{
			}
			MyExperience = MyExperience/20000;
			AccuarcyInt = AccuarcyInt + MyExperience;
			Power = Power + MyExperience;

		}else{
			AccuarcyInt = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ClothBoost");
			int MyExperience = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Experience");
			if(MyExperience > 800000){
				MyExperience = 800000;
			}else{
			}
			MyExperience = MyExperience/20000;
			AccuarcyInt = AccuarcyInt + MyExperience;
			Power = Power + MyExperience;
		}
		
		AccuarcyInt = AccuarcyInt + SelectionBallScript.AllAvaibleBalls[SelectionBallScript.YourBallInt].GetComponent<SuperBall>().Prezission;
		Power = Power + SelectionBallScript.AllAvaibleBalls[SelectionBallScript.YourBallInt].GetComponent<SuperBall>().Prezission;
				
		PowerText.text = "POWER: "+Power+"%";
		AccuracyText.text = "ACCURACY: "+AccuarcyInt+"%";
		SpeedText.text = ((int)(ObscuredPrefs.GetInt ("BallSpeed") / 4f)).ToString (string.Empty) + " / 20";
		
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TotalPOWER",Power);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TotalACCURACY",AccuarcyInt);
		}
}
