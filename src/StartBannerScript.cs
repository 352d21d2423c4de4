/*
 * Fills the banner's score, next-target and level texts with fixed values when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartBannerScript : MonoBehaviour
{
public Text Score_Text,Next_Target_Text,Level_Text;

	// Use this for initialization
	void Start ()
	{
		Score_Text.text="1000";
		Next_Target_Text.text="1250";
		Level_Text.text="1";

	}
}
