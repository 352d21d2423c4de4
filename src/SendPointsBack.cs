/*
 * Copies the StartScript's current ScoreInt on GameLogicGO into that script's score text whenever
 * AddPoints is called.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class SendPointsBack : MonoBehaviour {


	public GameObject GameLogicGO;
	public int Points;

	public void AddPoints()
	{
		
		GameLogicGO.GetComponent<StartScript> ().ScoreText.text = GameLogicGO.GetComponent<StartScript> ().ScoreInt.ToString (string.Empty);
	}
}
