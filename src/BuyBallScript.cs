/*
 * Drives the ball shop carousel. Start decides which balls are offered. The two swipe methods move
 * a wrapping index through that list and refresh the texture, price, name and stat texts. BuyBall
 * spends gold and removes the bought ball. When the list is empty, both swipes switch the panel to
 * the all-balls-owned view.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuyBallScript : MonoBehaviour {

	public int YourBallInt;
	public Material ChangeBallMaterial;
	public Text Gold_Price_Text;
	/// <summary>
	/// Every ball in shop order; a ball's position here is what YourCurrentBall stores and what the
	/// SuperBall&lt;i&gt; ownership key is built from.
	/// </summary>
	public List<GameObject> AllAvaibleBalls = new List<GameObject>();
	/// <summary>
	/// Balls currently offered; filled only in Start and shrunk only by BuyBall.
	/// </summary>
	public List<GameObject> AvaibleBalls = new List<GameObject>();

	public Text Ball_Name_Text;
	public Text Ball_Accuracy_Text;
	public Text Ball_Power_Text;
	public Text Special_Ball_Text;
	public List<GameObject> SpecialBorders = new List<GameObject>();
	public Sprite[] Ball_Images;
	public Image SpecialImage_Headline;
	public Text YOU_GOT_ALL_BALLS;
	public GameObject GeneralBallGO;
	public GameObject Gold_GO;
	public GameObject Global_Gold_GO;

	public GameObject NotEnoughGold_GO;


	// Use this for initialization
	void Start () {
		YourBallInt = 0;

		// The first three balls are marked owned on every start, so they are never offered.
		ObscuredPrefs.SetInt ("SuperBall0", 1);
		ObscuredPrefs.SetInt ("SuperBall1", 1);
		ObscuredPrefs.SetInt ("SuperBall2", 1);


		int YourXP = ObscuredPrefs.GetInt ("Experience");

		for (int i = 0; i < AllAvaibleBalls.Count; i++) {
			// A ball is offered only if it is unowned and the player's Experience is below that
			// ball's Experience value.
			if (ObscuredPrefs.GetInt ("SuperBall" + i.ToString()) == 0 && YourXP < AllAvaibleBalls[i].GetComponent<SuperBall>().Experience) {
				AvaibleBalls.Add (AllAvaibleBalls [i]);
			}
		}

		ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Balls/Ball1") as Texture));
		// Right then left fills in the UI and leaves the index at 0, e.g. 3 balls go 0 to 1 to 0,
		// and 1 ball wraps 0 to 0 both times; with none offered it shows the all-owned view.
		SwipeRight ();
		SwipeLeft ();

	}

	public void SwipeLeft(){

		if (AvaibleBalls.Count > 0) {
			
			for (int i = 0; i < SpecialBorders.Count; i++) {
				SpecialBorders [i].SetActive (false);
			}

			YourBallInt--;

			// Wraps to the last ball, e.g. with 4 balls 0 becomes -1, then 3.
			if (YourBallInt < 0) {
				YourBallInt = AvaibleBalls.Count - 1;
			}

			// SpecialBallInt 10 marks an ordinary ball. Any other value indexes both
			// SpecialBorders and Ball_Images, so it must be in range for both.
			if (AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt != 10) {
				SpecialBorders [AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt].SetActive (true);
				SpecialImage_Headline.gameObject.SetActive (true);
				SpecialImage_Headline.sprite = Ball_Images [AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt];
				// Special balls move the stat texts up to make room for the headline image;
				// ordinary balls use the lower positions.
				Ball_Power_Text.rectTransform.localPosition = new Vector3 (145, -158.7f, 0f);
				Ball_Accuracy_Text.rectTransform.localPosition = new Vector3 (145, -120.7f, 0f);
			} else {
				Ball_Power_Text.rectTransform.localPosition = new Vector3 (145, -209.7f, 0f);
				Ball_Accuracy_Text.rectTransform.localPosition = new Vector3 (145, -162.7f, 0f);
				for (int i = 0; i < SpecialBorders.Count; i++) {
					SpecialBorders [i].SetActive (false);
				}
				SpecialImage_Headline.gameObject.SetActive (false);
			}

			ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Balls/" + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().TextureName) as Texture));
			Gold_Price_Text.text = AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Price.ToString ();
			Ball_Name_Text.text = AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().BallName;
			Ball_Power_Text.text = "Speed: + " + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Speed.ToString () + " %";
			Ball_Accuracy_Text.text = "Accuracy: + " + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Prezission.ToString () + " %";


		} else {

			GeneralBallGO.SetActive (false);
			YOU_GOT_ALL_BALLS.gameObject.SetActive (true);

			SpecialImage_Headline.gameObject.SetActive (false);
			Special_Ball_Text.gameObject.SetActive (false);
			Ball_Accuracy_Text.gameObject.SetActive (false);
			Ball_Power_Text.gameObject.SetActive (false);
			Gold_GO.SetActive (false);
			for (int i = 0; i < SpecialBorders.Count; i++) {
				SpecialBorders [i].SetActive (false);
			}

		}



	}


	public void SwipeRight(){

		if (AvaibleBalls.Count > 0) {
			
			for (int i = 0; i < SpecialBorders.Count; i++) {
				SpecialBorders [i].SetActive (false);
			}
			YourBallInt++;

			// Stepping past the last ball wraps back to the first.
			if (YourBallInt > AvaibleBalls.Count - 1) {
				YourBallInt = 0;
			}
			if (AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt != 10) {
				SpecialBorders [AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt].SetActive (true);
				SpecialImage_Headline.gameObject.SetActive (true);
				SpecialImage_Headline.sprite = Ball_Images [AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().SpecialBallInt];
				Ball_Power_Text.rectTransform.localPosition = new Vector3 (145, -158.7f, 0f);
				Ball_Accuracy_Text.rectTransform.localPosition = new Vector3 (145, -120.7f, 0f);

			} else {
				Ball_Power_Text.rectTransform.localPosition = new Vector3 (145, -209.7f, 0f);
				Ball_Accuracy_Text.rectTransform.localPosition = new Vector3 (145, -162.7f, 0f);
				SpecialImage_Headline.gameObject.SetActive (false);
			}


			ChangeBallMaterial.SetTexture ("_MainTex", (Resources.Load ("Balls/" + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().TextureName) as Texture));
			Gold_Price_Text.text = AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Price.ToString ();
			Ball_Name_Text.text = AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().BallName;
			Ball_Power_Text.text = "Speed: + " + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Speed.ToString () + " %";
			Ball_Accuracy_Text.text = "Accuracy: + " + AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Prezission.ToString () + " %";
		}else {

			GeneralBallGO.SetActive (false);
			YOU_GOT_ALL_BALLS.gameObject.SetActive (true);

			Special_Ball_Text.gameObject.SetActive (false);
			Ball_Accuracy_Text.gameObject.SetActive (false);
			Ball_Power_Text.gameObject.SetActive (false);
			Gold_GO.SetActive (false);
			SpecialImage_Headline.gameObject.SetActive (false);
			for (int i = 0; i < SpecialBorders.Count; i++) {
				SpecialBorders [i].SetActive (false);
			}
		}

	}

	/// <summary>
	/// Requires at least one offered ball, since it indexes AvaibleBalls directly with YourBallInt.
	/// </summary>
	public void BuyBall(){


		if (ObscuredPrefs.GetInt ("Gold") >= AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Price) {
			// Ownership is saved under the GameObject's name, while Start reads SuperBall plus the
			// index. Ball objects therefore need names of that form for a purchase to be seen as
			// owned later.
			ObscuredPrefs.SetInt (AvaibleBalls [YourBallInt].name, 1);
			Global_Gold_GO.GetComponent<GlobalGoldScript> ().CalcGold (AvaibleBalls [YourBallInt].GetComponent<SuperBall> ().Price);

			// Saves the bought ball's position in the full list as the current ball.
			for (int i = 0; i < AllAvaibleBalls.Count; i++) {
			
				if (AllAvaibleBalls [i] == AvaibleBalls [YourBallInt]) {
					ObscuredPrefs.SetInt ("YourCurrentBall", i);
				}

			}

			AvaibleBalls.RemoveAt (YourBallInt);



			// After the removal, right then left lands on the ball that followed the bought one,
			// or on the new last ball if it was last. E.g. buying index 2 of 3 ends on index 1. An
			// emptied list shows the all-owned view.
			SwipeRight ();
			SwipeLeft ();
			GetComponent<PlaySingleSound> ().PlaySound ();
		} else {
			NotEnoughGold_GO.SetActive (true);
		}
	}
}
