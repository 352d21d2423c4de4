/*
 * Sets up the in-game HUD for the mode stored in the GameMode pref. Each mode keeps one of the
 * ball and timer elements and destroys the other. It also raises its saved stage to at least 1
 * and, for modes 1–4, fills the level, score and next-score texts from that stage. Values outside
 * 1–8 match no case and leave the HUD untouched.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class GameModes : MonoBehaviour {
    public GameObject UI_Ball;
    public GameObject UI_Timer;
    public Text ScoreText;
    public Text Next_Score_Text;
    public Text Level_Text;
    public GameObject TargetScoreGO;
    public GameObject PlayerGO;

	
	// Use this for initialization
	void Start () {
        int GameModeInt = ObscuredPrefs.GetInt("GameMode");
      
        switch (GameModeInt)
        {



            case 1:
                UI_Timer.SetActive(true);
                Destroy(UI_Ball);
                int TATimelevel = ObscuredPrefs.GetInt("TimeAttackStage");
                // Stages below 1 are raised to 1 and saved back, so the texts never show stage 0.
                if(TATimelevel < 1)
                {
                    TATimelevel = 1;
                    ObscuredPrefs.SetInt("TimeAttackStage", 1);
                }
                Level_Text.text = TATimelevel.ToString();
                // The current target is 5000 plus 500 per stage, and the next target uses stage +
                // 1, e.g. stage 3 gives 6500 and 7000.
                ScoreText.text = (5000 + (TATimelevel * 500)).ToString();
                Next_Score_Text.text = (5000 + ((TATimelevel+1) * 500)).ToString();
                break;



            case 2:

                // A zero flag sets up the timer HUD for a target-score run; any other value skips
                // the HUD setup and starts the game at once through StartScene.
                int NoStart= ObscuredPrefs.GetInt("NoStartBanner");

                if (NoStart == 0)
                {
                    UI_Timer.SetActive(true);
                    Destroy(UI_Ball);
                    TargetScoreGO.SetActive(true);
                    int TSlvl = ObscuredPrefs.GetInt("TargetScoreStage");
                    if (TSlvl < 1)
                    {
                        TSlvl = 1;
                        ObscuredPrefs.SetInt("TargetScoreStage", 1);
                    }
                    Level_Text.text = TSlvl.ToString();
                   
                    // Shows the saved score rather than a computed target.
                    ScoreText.text = ObscuredPrefs.GetInt("TargetSafedScore").ToString();
                    // Works out to 202.5 × stage², formatted with no decimals, e.g. stage 2 gives
                    // 810 and stage 4 gives 3240.
                    Next_Score_Text.text = (225f * TSlvl * 4.5f / 5f * TSlvl).ToString("0");
                }
                else
                {
                    PlayerGO.GetComponent<StartScene>().StartGame();
                }
          

                break;

            case 3:
                
                // The ball-based modes 3 and 4 keep UI_Ball and destroy the timer instead.
                UI_Ball.SetActive(true);
                Destroy(UI_Timer);
                int arc_lvl = ObscuredPrefs.GetInt("ArcadeModeStage");
                if (arc_lvl < 1)
                {
                    arc_lvl = 1;
                    ObscuredPrefs.SetInt("ArcadeModeStage", 1);
                }
                Level_Text.text = arc_lvl.ToString();
                //infinite level 5000 + score
                ScoreText.text = (5000 + (arc_lvl * 500)).ToString();
                Next_Score_Text.text = (5000 + ((arc_lvl + 1) * 500)).ToString();

                break;

            case 4:
                UI_Ball.SetActive(true);
                Destroy(UI_Timer);
                int expert_lvl = ObscuredPrefs.GetInt("ExpertModeStage");
                if (expert_lvl < 1)
                {
                    expert_lvl = 1;
                    ObscuredPrefs.SetInt("ExpertModeStage", 1);
                }
                //infinite level 1000 + score
                Level_Text.text = expert_lvl.ToString();
                // Expert starts from a 1000 base, so stage 1 shows 1500 and a next target of 2000.
                ScoreText.text = (1000 + (expert_lvl * 500)).ToString();
                Next_Score_Text.text = (1000 + ((expert_lvl + 1) * 500)).ToString();
                break;

            case 5:
                UI_Timer.SetActive(true);
                Destroy(UI_Ball);
                // Modes 5–8 share the target-score stage key with mode 2 and only make sure it is
                // at least 1; they set no text here.
                int TSChallengelvl = ObscuredPrefs.GetInt("TargetScoreStage");
                if (TSChallengelvl < 1)
                {
                    TSChallengelvl = 1;
                    ObscuredPrefs.SetInt("TargetScoreStage", 1);
                }

                break;
            case 6:

                UI_Timer.SetActive(true);
                Destroy(UI_Ball);
                int TSChallengelvl2 = ObscuredPrefs.GetInt("TargetScoreStage");
                if (TSChallengelvl2 < 1)
                {
                    TSChallengelvl2 = 1;
                    ObscuredPrefs.SetInt("TargetScoreStage", 1);
                }

                break;

            case 7:

                UI_Timer.SetActive(true);
                Destroy(UI_Ball);
                int TSChallengelvl3 = ObscuredPrefs.GetInt("TargetScoreStage");
                if (TSChallengelvl3 < 1)
                {
                    TSChallengelvl3 = 1;
                    ObscuredPrefs.SetInt("TargetScoreStage", 1);
                }

                break;
            case 8:

                UI_Timer.SetActive(true);
                Destroy(UI_Ball);
                int TSChallengelvl4 = ObscuredPrefs.GetInt("TargetScoreStage");
                if (TSChallengelvl4 < 1)
                {
                    TSChallengelvl4 = 1;
                    ObscuredPrefs.SetInt("TargetScoreStage", 1);
                }

                break;

        }

        //1 TA ; 2 TS ; 3 Arcade ; 4 Expert

    }
}
