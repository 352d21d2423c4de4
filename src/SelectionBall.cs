/*
 * Drives a ball-selection screen. It works out which balls are unlocked from saved experience and
 * purchase flags, then steps a wrapping index through the full ball list. At each step it
 * retextures a shared material, updates the stat labels, picks the owned or locked panel and
 * writes the chosen ball's ability flags into ObscuredPrefs. Start and RecalcBalls rebuild the
 * unlocked list and then call SwipeLeft followed by SwipeRight, which lands back on the same index
 * and refreshes everything for it. BuyCurrentBall spends gold, sets the unlock flag and reruns
 * RecalcBalls, and after each step an assigned TotalStatsWindow recomputes the combined stats.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class SelectionBall : MonoBehaviour {

	/// <summary>
	/// Index into AllAvaibleBalls, not AvaibleBalls, of the ball on screen; it is saved as
	/// YourCurrentBall after every swipe.
	/// </summary>
	public int YourBallInt;
	/// <summary>
	/// Every selectable ball in order; position i matches the saved key "SuperBall" plus i, so
	/// reordering this list moves unlock flags to other balls.
	/// </summary>
	public List<GameObject> AllAvaibleBalls = new List<GameObject>();
	/// <summary>
	/// The subset of AllAvaibleBalls whose SuperBall flag equals 1, used to decide whether the ball
	/// on screen is owned.
	/// </summary>
	public List<GameObject> AvaibleBalls = new List<GameObject> ();

	public Material ChangeBallMaterial;

	public Text Accuracy_Text;
	public Text Power_Text;


	public Text Accuracy_Text_Locked;
	public Text Power_Text_Locked;

	public GameObject BallBorderUI;
	public GameObject BallBorderUI_Locked;

	public Text Gold_Text;
	public Text Experience_Text;
	public Material Cloth_Material;
	public Material Player_Material;


	public GameObject BallsterBorder;
	public GameObject FreezerGO;
	public GameObject RedHotStreakBorder;
	public GameObject WindBreakerBorder;
	public GameObject GoldDiggerBorder;
	public GameObject DarkStormBorder;	





	/// <summary>
	/// True when the ball on screen appears in AvaibleBalls; recomputed by the loop in each swipe
	/// method.
	/// </summary>
	public bool HaveBoolTrue;


	public Sprite WindBreaker;
	public Sprite TimeBall;
	public Sprite Multiplier;
	public Sprite GoldDigger;
	public Sprite STORMBREAKER;
	public Sprite ExtraBall;

	public GameObject GOldGO;
	public GameObject NotEnougGold;



	public GameObject TotalStatsGO;

	private void Start(){


		Cloth_Material.color = Color.white;
		Player_Material.color = Color.white;


		// The first three balls are marked unlocked on every start, whatever the experience.
		ObscuredPrefs.SetInt ("SuperBall0", 1);

		ObscuredPrefs.SetInt ("SuperBall1", 1);
		ObscuredPrefs.SetInt ("SuperBall2", 1);



		// Must be a valid index into AllAvaibleBalls, because the labels below read it before any
		// wrapping happens.
		YourBallInt = ObscuredPrefs.GetInt ("YourCurrentBall");



		int TotalExp = ObscuredPrefs.GetInt ("Experience");

		// unlock every ball the current experience reaches
		for (int i = 0; i < AllAvaibleBalls.Count; i++) {

			// Unlock flags are only ever set to 1 in this class, so a ball once reached stays
			// unlocked even if experience later drops.
			if (TotalExp >= AllAvaibleBalls[i].GetComponent<SuperBall>().Experience) {
				ObscuredPrefs.SetInt ("SuperBall" + i.ToString(), 1);
			}
		}

	
	
		for (int i = 0; i < AllAvaibleBalls.Count; i++) {
			// here we add
			if (ObscuredPrefs.GetInt ("SuperBall" + i.ToString()) == 1) {


				// Start adds without clearing, so the list is expected to begin empty.
				AvaibleBalls.Add (AllAvaibleBalls [i]);
			}
		}


		// Overwritten by the swipe calls below with the selected ball's own texture.
		ChangeBallMaterial.SetTexture ("_MainTex", Resources.Load ("Balls/" + "Ball0")as Texture);



		// set data accuracy + power
		Accuracy_Text.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		Accuracy_Text_Locked.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text_Locked.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;

		// Left then right returns to the same index while refreshing everything; e.g. with 5 balls
		// and saved index 0, left wraps to 4 and right wraps back to 0.
		SwipeLeft ();
		SwipeRight ();



	}

	/// <summary>
	/// Repeats the steps of Start but keeps the current YourBallInt instead of reloading it from
	/// prefs.
	/// </summary>
	public void RecalcBalls(){
		
		Cloth_Material.color = Color.white;
		Player_Material.color = Color.white;

		ObscuredPrefs.SetInt ("SuperBall0", 1);
		ObscuredPrefs.SetInt ("SuperBall1", 1);
		ObscuredPrefs.SetInt ("SuperBall2", 1);
			
		int TotalExp = ObscuredPrefs.GetInt ("Experience");

		for (int i = 0; i < AllAvaibleBalls.Count; i++) {
			if (TotalExp >= AllAvaibleBalls[i].GetComponent<SuperBall>().Experience) {

				ObscuredPrefs.SetInt ("SuperBall" + i.ToString(), 1);
			}
		}
	


		// Cleared first so repeated calls do not add the same ball twice.
		AvaibleBalls.Clear ();
		for (int i = 0; i < AllAvaibleBalls.Count; i++) {
			// here we add
			if (ObscuredPrefs.GetInt ("SuperBall" + i.ToString()) == 1) {


				AvaibleBalls.Add (AllAvaibleBalls [i]);
			}
		}


		ChangeBallMaterial.SetTexture ("_MainTex", Resources.Load ("Balls/" + "Ball0")as Texture);



		// set data accuracy + power
		Accuracy_Text.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		Accuracy_Text_Locked.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text_Locked.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;

		SwipeLeft ();
		SwipeRight ();

	}

	public void SwipeLeft(){


		// Steps back one ball with wraparound; e.g. index 0 with 7 balls becomes 6.
		YourBallInt--;
		if (YourBallInt < 0) {
			YourBallInt = AllAvaibleBalls.Count - 1;
		}
		ObscuredPrefs.SetInt("BallExtraTime", 0);

		ObscuredPrefs.SetInt ("WindBreaker", 0);
		ObscuredPrefs.SetInt ("BallMultiplier", 0);

		// prezission
		ObscuredPrefs.SetInt("BallPrezission", AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission);
		ChangeBallMaterial.SetTexture ("_MainTex", Resources.Load ("Balls/" + AllAvaibleBalls [YourBallInt].GetComponent<SuperBall> ().TextureName)as Texture);

		// CreateBall runs on every browse step, whether or not the ball is owned.
		AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().CreateBall();

		// Saved before the ownership check, so a locked ball also becomes the stored current ball.
		ObscuredPrefs.SetInt ("YourCurrentBall", YourBallInt);
		// set data accuracy + power
		Accuracy_Text.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		HaveBoolTrue = false;
		// Linear search by object reference; HaveBoolTrue ends true if the ball appears anywhere
		// in AvaibleBalls.
		for (int i = 0; i < AvaibleBalls.Count; i++) {
			if (AllAvaibleBalls[YourBallInt] == AvaibleBalls [i]) {
				HaveBoolTrue = true;
			}
		}

		Accuracy_Text_Locked.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text_Locked.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		// Price and required experience are written for every ball, owned or not.
		Gold_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString(string.Empty);
		Experience_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Experience.ToString(string.Empty);

		// Exactly one of the two panels is active after this.
		if (HaveBoolTrue) {
			// buy ball text show / and also show the values
			BallBorderUI.SetActive(true);
			BallBorderUI_Locked.SetActive(false);
			// enable button&& text
		} else {
			// disable button&& text
			BallBorderUI.SetActive(false);
			BallBorderUI_Locked.SetActive(true);

		}


		// delete old observables
		ObscuredPrefs.SetInt("BallExtraTime", 0);
		ObscuredPrefs.SetInt("BallMultiplier", 0);
		ObscuredPrefs.SetInt("WindBreaker", 0);
		ObscuredPrefs.SetInt("DoubleGold", 0);
		ObscuredPrefs.SetInt("BonusBall", 0);
		ObscuredPrefs.SetInt("StrongWindBreaker", 0);


		// Ability prefs were just zeroed and every ability border is hidden here, so only the
		// current ball's abilities are shown and saved below.
		BallsterBorder.SetActive (false);
		FreezerGO.SetActive (false);
		RedHotStreakBorder.SetActive (false);
		WindBreakerBorder.SetActive (false);
		GoldDiggerBorder.SetActive (false);
		DarkStormBorder.SetActive (false);


		// Each ability pref is written even for a locked ball, while its border appears only when
		// the ball is owned.
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool) {
			// show that it does say text!
			if (HaveBoolTrue) {
				FreezerGO.SetActive (true);
			}

			ObscuredPrefs.SetInt("BallExtraTime", 1);
		}

		if (AllAvaibleBalls [YourBallInt].GetComponent<SuperBall> ().MultiplierBool) {
			// show that it does say text!
			if (HaveBoolTrue) {
				RedHotStreakBorder.SetActive (true);
			}

			ObscuredPrefs.SetInt ("BallMultiplier", 1);
		}


		if (AllAvaibleBalls [YourBallInt].GetComponent<SuperBall> ().WindBreaker) {
			// show that it does say text!
			if (HaveBoolTrue) {
				WindBreakerBorder.SetActive (true);
			}
			ObscuredPrefs.SetInt ("WindBreaker", 1);
		}

		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().DoubleGold) {
			// show that it does say text!

			if (HaveBoolTrue) {
				GoldDiggerBorder.SetActive (true);
			}

			ObscuredPrefs.SetInt("DoubleGold", 1);
		}

		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall) {
			// show that it does say text!
			if (HaveBoolTrue) {
				BallsterBorder.SetActive (true);
			}

			ObscuredPrefs.SetInt("BonusBall", 1);
		}
		// A ball with both WindBreaker and MultiplierBool shows the combined DarkStorm border
		// instead, and the two single borders are hidden even when the ball is not owned.
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker && AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool) {
			// show that it does say text!

			if (HaveBoolTrue) {
				DarkStormBorder.SetActive (true);
				ObscuredPrefs.SetInt ("WindBreaker", 1);
				ObscuredPrefs.SetInt ("BallMultiplier", 1);
			}

			RedHotStreakBorder.SetActive (false);
			WindBreakerBorder.SetActive (false);

		}

		// The check on the Unity object lets this screen run without a stats window assigned.
		if (TotalStatsGO) {
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
		}

	}


	/// <summary>
	/// Spends the ball's Price from saved gold if there is enough; otherwise it only activates the
	/// NotEnougGold object.
	/// </summary>
	public void BuyCurrentBall(){



		int CurrentGold = ObscuredPrefs.GetInt ("Gold");


		// Equality is enough: e.g. 500 gold buys a ball priced 500, leaving 0.
		if (CurrentGold >= AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price) {
			CurrentGold -= AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price;

			ObscuredPrefs.SetInt ("Gold", CurrentGold);

			GOldGO.GetComponent<GlobalGoldScript>().CalcGold(0); // to refresh the golddd

			// Unlock is keyed by list index, matching the SuperBall keys read in RecalcBalls.
			ObscuredPrefs.SetInt("SuperBall" + YourBallInt.ToString(string.Empty), 1);

			// Rebuilds AvaibleBalls and reruns the swipe pair, which lands back on this ball and
			// now shows it as owned.
			RecalcBalls();

			GetComponent<PlaySingleSound>().PlaySound();
		} else {
			NotEnougGold.SetActive (true);
		}

	}

	/// <summary>
	/// Same refresh as SwipeLeft but moving forward, e.g. the last index wraps to 0; unlike
	/// SwipeLeft it leaves BallPrezission unchanged.
	/// </summary>
	public void SwipeRight(){


		YourBallInt++;
		if (YourBallInt > AllAvaibleBalls.Count - 1) {
			YourBallInt = 0;
		}
		ObscuredPrefs.SetInt("BallExtraTime", 0);

		ObscuredPrefs.SetInt ("WindBreaker", 0);
		ObscuredPrefs.SetInt ("BallMultiplier", 0);
		ChangeBallMaterial.SetTexture ("_MainTex", Resources.Load ("Balls/" + AllAvaibleBalls [YourBallInt].GetComponent<SuperBall> ().TextureName)as Texture);

		AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().CreateBall();



		ObscuredPrefs.SetInt ("YourCurrentBall", YourBallInt);

	



		// set data accuracy + power
		Accuracy_Text.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		Accuracy_Text_Locked.text = "Accuracy:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission;
		Power_Text_Locked.text = "Speed:" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed;



		Gold_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString(string.Empty);
		Experience_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Experience.ToString(string.Empty);

		HaveBoolTrue = false;
		for (int i = 0; i < AvaibleBalls.Count; i++) {
			if (AllAvaibleBalls[YourBallInt] == AvaibleBalls [i]) {
				HaveBoolTrue = true;
			}
		}

		if (HaveBoolTrue) {
			// buy ball text show / and also show the values
			BallBorderUI.SetActive(true);
			BallBorderUI_Locked.SetActive(false);
			// enable button&& text
		} else {
			// disable button&& text
			BallBorderUI.SetActive(false);
			BallBorderUI_Locked.SetActive(true);
			
		}







		// delete old observables
		ObscuredPrefs.SetInt("BallExtraTime", 0);
		ObscuredPrefs.SetInt("BallMultiplier", 0);
		ObscuredPrefs.SetInt("WindBreaker", 0);
		ObscuredPrefs.SetInt("DoubleGold", 0);
		ObscuredPrefs.SetInt("BonusBall", 0);
		ObscuredPrefs.SetInt("StrongWindBreaker", 0);


		BallsterBorder.SetActive (false);
		FreezerGO.SetActive (false);
		RedHotStreakBorder.SetActive (false);
		WindBreakerBorder.SetActive (false);
		GoldDiggerBorder.SetActive (false);
		DarkStormBorder.SetActive (false);


		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool) {
			// show that it does say text!

			if (HaveBoolTrue) {
				FreezerGO.SetActive (true);
			}

			ObscuredPrefs.SetInt("BallExtraTime", 1);
		}
		
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool) {
			// show that it does say text!
			if (HaveBoolTrue) {
				RedHotStreakBorder.SetActive (true);
			}

			ObscuredPrefs.SetInt("BallMultiplier", 1);
		}
		
		
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker) {
			// show that it does say text!
			if (HaveBoolTrue) {
				WindBreakerBorder.SetActive (true);
			}
			ObscuredPrefs.SetInt("WindBreaker", 1);
		}
		
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().DoubleGold) {
			// show that it does say text!
			if (HaveBoolTrue) {
				GoldDiggerBorder.SetActive (true);
			}
			ObscuredPrefs.SetInt("DoubleGold", 1);
		}
		
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall) {
			// show that it does say text!
			if (HaveBoolTrue) {
				BallsterBorder.SetActive (true);
			}

			ObscuredPrefs.SetInt("BonusBall", 1);
		}
		// Same combined-ability rule as in SwipeLeft.
		if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker && AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool) {
			// show that it does say text!
			if (HaveBoolTrue) {
				DarkStormBorder.SetActive (true);

				ObscuredPrefs.SetInt ("WindBreaker", 1);
				ObscuredPrefs.SetInt ("BallMultiplier", 1);
			}
			RedHotStreakBorder.SetActive (false);
			WindBreakerBorder.SetActive (false);
			
		}

		if (TotalStatsGO) {
			TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
		}

	}
	
}
