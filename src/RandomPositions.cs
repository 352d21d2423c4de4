/*
 * Shows exactly one object from the list that matches the saved GameMode value (5 to 8) and steps
 * through those objects. Start shows the first entry, then calls TargetCube on the StartScript
 * attached to the same object. RandomizePositions2 advances a shared counter and shows the entry
 * at that index instead.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;

public class RandomPositions : MonoBehaviour {

	/// <summary>
	/// Index of the entry that is currently shown. It wraps to 0 once it passes the last index of
	/// the mode's list (SignSGroup when the mode matches none).
	/// </summary>
	public Int32 RandomizeCounterInt;

	public List<GameObject> TrashGrous = new List<GameObject>();
	public List<GameObject> SignSGroup = new List<GameObject>();
	public List<GameObject> BarelGroup = new List<GameObject>();
	public List<GameObject> WheelGroup = new List<GameObject>();

	// Use this for initialization
	void Start () {

		Int32 GameModeINT = ObscuredPrefs.GetInt ("GameMode");

		if (GameModeINT == 5) {

			// Every entry is hidden first so that only one stays active. The list must hold at
			// least one element, or index 0 throws.
			for (Int32 i = 0; i < TrashGrous.Count; i++) {

				TrashGrous [i].SetActive (false);
			}
			TrashGrous [0].SetActive (true);
		}

		if (GameModeINT == 6) {

			for (Int32 i = 0; i < SignSGroup.Count; i++) {

				SignSGroup [i].SetActive (false);
			}
			SignSGroup [0].SetActive (true);
		}

		if (GameModeINT == 7) {

			for (Int32 i = 0; i < BarelGroup.Count; i++) {

				BarelGroup [i].SetActive (false);
			}
			BarelGroup [0].SetActive (true);
		}

		if (GameModeINT == 8) {

			for (Int32 i = 0; i < WheelGroup.Count; i++) {

				WheelGroup [i].SetActive (false);
			}
			WheelGroup [0].SetActive (true);
		}

		GetComponent<StartScript> ().TargetCube ();
	}

	public void RandomizePositions2 () {


		// The counter advances before the mode's list is shown, so it moves even when GameMode matches
		// no list. Example: with three entries in the mode's list, 2 becomes 3 and wraps to 0.
		RandomizeCounterInt++;
		Int32 GameModeINT = ObscuredPrefs.GetInt ("GameMode");

		if (RandomizeCounterInt > (GameModeINT == 5 ? TrashGrous : GameModeINT == 7 ? BarelGroup : GameModeINT == 8 ? WheelGroup : SignSGroup).Count - 1) {
		
			RandomizeCounterInt = 0;
		
		}

		if (GameModeINT == 5) {

			for (Int32 i = 0; i < TrashGrous.Count; i++) {

				TrashGrous [i].SetActive (false);
			}


			Debug.Log ("YEAH");

			TrashGrous [RandomizeCounterInt].SetActive (true);


		}

		if (GameModeINT == 6) {

			for (Int32 i = 0; i < SignSGroup.Count; i++) {

				SignSGroup [i].SetActive (false);
			}
			
			Debug.Log ("YEAH");

			SignSGroup [RandomizeCounterInt].SetActive (true);

			
			
		}

		if (GameModeINT == 7) {

			for (Int32 i = 0; i < BarelGroup.Count; i++) {

				BarelGroup [i].SetActive (false);
			}
			
			Debug.Log ("YEAH");

			BarelGroup [RandomizeCounterInt].SetActive (true);
			
			
		}

		if (GameModeINT == 8) {

			for (Int32 i = 0; i < WheelGroup.Count; i++) {

				WheelGroup [i].SetActive (false);
			}
			
			Debug.Log ("YEAH");

			WheelGroup [RandomizeCounterInt].SetActive (true);
			
			
		}
	}
}
