/*
 * Holds one ball's stats and flags, and CreateBall copies them into anti-cheat preferences so
 * other code can read the selected ball back by key. Only the name, texture name, precision, speed
 * and three of the flags are written; the multiplier, time-ball, colour, wind-breaker and
 * special-ball fields are never stored here.
 */
using UnityEngine;

public class SuperBall : MonoBehaviour {



	public string BallName;
	public int Price;
	public int Experience;
	public string TextureName;

	public int Prezission;
	
	public int Speed;
	
	public bool MultiplierBool = false;
	
	public float MultiplierF;
	
	//is the bonusTimeBall
	public bool TimeBallBool = false;
	
	public bool BonusPointsBall = false;
	
	public Color32 ColorSafe;
	
	public bool WindBreaker = false;
	
	public bool StrongWindBreaker = false;
	
	//WIN DOUBLE AMOUNT OF GOLD
	public bool DoubleGold = false;
	
	public int SpecialBallInt;

	public void CreateBall(){


		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("BallName",BallName);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetString("BallTextureName",TextureName);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BallPrezission",Prezission);
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BallSpeed",Speed);
		// Each flag is stored as 1 or 0, and both branches always write, so a setting from an
		// earlier ball is overwritten rather than left behind.
		if(BonusPointsBall){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BonusBall",1);
		}else{
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BonusBall",0);
		}

		if(StrongWindBreaker){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("StrongWindBreaker",1);
		}else{
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("StrongWindBreaker",0);
		}

		if(DoubleGold){
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("DoubleGold",1);
		}else{
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("DoubleGold",0);
		}


	}
	

}
