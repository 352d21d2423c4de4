using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class TotalStatsWindow : MonoBehaviour {

	public Text AccuracyText;
	public Text SpeedText;

	public void CalcIt()
	{
		AccuracyText.text = (ObscuredPrefs.GetInt ("BallPrezission") / 50f).ToString (string.Empty) + " / 20";
		SpeedText.text = ((int)(ObscuredPrefs.GetInt ("BallSpeed") / 4f)).ToString (string.Empty) + " / 20";

	}
}
