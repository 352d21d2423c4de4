/*
 * Fills four high-score labels once at Start from anti-cheat preferences. ChallangeScene picks
 * either the challenge keys or the regular mode keys, and the same four Text fields serve both
 * sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHighScore : MonoBehaviour {

	public bool ChallangeScene;
	//Challenge section
	public Text TimeAttackHighScoreText;
	public Text TargetScoreHighScoreText;
	public Text ArcadeModeHighScoreText;
	public Text ExpertMode_HighScoreText;
	
	void Start () {

		// Scores are read only here, so a new record set while this scene is open is not shown
		// until Start runs again. The keys use the spelling Challange and must keep it exactly.
		if(ChallangeScene == true){
			TimeAttackHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTrashCanChallange").ToString();
			TargetScoreHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreSignChallange").ToString();
			ArcadeModeHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreBarelChallange").ToString();
			ExpertMode_HighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreWheels").ToString();
		}else{
			TimeAttackHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTimeAttack").ToString();
			TargetScoreHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreTargetMode").ToString();
			ArcadeModeHighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreArcade").ToString();
			ExpertMode_HighScoreText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("HighscoreExpert").ToString();
		}
	}
}
