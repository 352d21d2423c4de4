/*
 * Runs the end-of-round board. StartWinBoard hides the high-score banner, starts ShowWinBoard and
 * counts rounds toward a fullscreen ad. ShowWinBoard reads TotalScoreInt2, TotalShotsInt and
 * HitShotsInt, which must be set before the call, and saves experience first. It then shows each
 * figure 0.45 seconds apart with a cash sound, and updates stage progress, high scores and gold
 * for each mode in ObscuredPrefs. Retry and Quit load Level1 or MainMenu.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.UI;

public class WinBoard : MonoBehaviour {

    public GameObject GameLogicGO;
    public GameObject HightScoreGO;
    public AudioClip CashSound;   
    public Text TotalPointsText;
    
    public Text TotalShotsText;
    public Text TotalHitsText;
    public Text PercentageText;
    public Text ExperienceText;
    public Text GoldText;
   
    public int TotalScoreInt2;
    public int TotalShotsInt;
    public int HitShotsInt;
    
    /// <summary>
    /// Set when a target-score round reaches its target; nothing in this class clears it.
    /// </summary>
    private bool GotItBool;

    public GameObject CommercialGO;


    /// <summary>
    /// Both lines look up the AudioSource on this object, which must have one. Each call restarts
    /// the clip from its beginning.
    /// </summary>
    public void CashSoundFunc()
    {
        gameObject.GetComponent<AudioSource>().clip = CashSound;
        gameObject.GetComponent<AudioSource>().Play(); 
    }


    public void StartWinBoard()
    {
        HightScoreGO.SetActive(false);
        StartCoroutine(ShowWinBoard());

        // The counter is saved across rounds, so the ad shows on the 6th, 12th, 18th and later
        // boards. CommercialGO must carry a CommercialOn component.
        int CommercialCounter = ObscuredPrefs.GetInt("CommercialCounter");
        CommercialCounter++;
        ObscuredPrefs.SetInt("CommercialCounter",CommercialCounter);
        if(CommercialCounter%6 ==0 && CommercialCounter !=0)
        {
        CommercialGO.GetComponent<CommercialOn>().ShowFullscreen();
        }
    }
/// <summary>
/// Scenes are loaded by name, so Level1 and MainMenu must be in the build settings.
/// </summary>
public void Retry()
{
    Application.LoadLevel("Level1");
}
public void Quit()
{
      Application.LoadLevel("MainMenu");
}

    IEnumerator ShowWinBoard()
    {

        
        int GameMode = ObscuredPrefs.GetInt("GameMode");
        
        TotalPointsText.text = TotalScoreInt2.ToString(string.Empty);       

        // Experience is hits × 75 × hit percentage / 100, cut to a whole number. For example, 8
        // hits from 10 shots is 80 percent, giving 8 × 75 × 80 / 100 = 480. This is added to the
        // saved total before anything is shown.
        float PercantageF = TotalShotsInt > 0 ? (float) HitShotsInt / TotalShotsInt : 0f;
        PercantageF =  PercantageF * 100;
        int ExperienceInt = (int)((HitShotsInt * 75) * PercantageF * 1 /100);
        int GetCurrentExperience = ObscuredPrefs.GetInt("Experience");
        GetCurrentExperience = GetCurrentExperience +ExperienceInt;
        ObscuredPrefs.SetInt("Experience",GetCurrentExperience);

       CashSoundFunc();
        yield return new WaitForSeconds (0.45f);

        CashSoundFunc();
    
        TotalShotsText.text = TotalShotsInt.ToString(string.Empty);
        yield return new WaitForSeconds (0.45f);


        // In time attack, beating the stage target of 5000 + 500 per stage unlocks the next stage;
        // stage 3 needs more than 6500. A high score is replaced only when it is strictly beaten.
        if(GameMode ==1)
        {
               int GettStageInt = ObscuredPrefs.GetInt("TimeAttackStage");
               int CalcTargetScoreInt = 5000 + (GettStageInt * 500);

               if(TotalScoreInt2 > CalcTargetScoreInt)
               {
                   GettStageInt ++;
                   ObscuredPrefs.SetInt("TimeAttackStage",GettStageInt);
               }


           int OldHighScore =ObscuredPrefs.GetInt("HighscoreTimeAttack");
           if(TotalScoreInt2 > OldHighScore)
           {
               ObscuredPrefs.SetInt("HighscoreTimeAttack",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");
               
           }  
        }


     if(GameMode ==2)
     {
         
           int GettStageInt = ObscuredPrefs.GetInt("TargetScoreStage");

           // The target-score goal grows with the square of the stage: 300 × stage × 6 / 5 ×
           // stage, which is 360 × stage², so stage 5 needs 9000. Reaching it only sets GotItBool;
           // the saved stage is not moved on here.
           float CalcTargetScoreInt = 300f * GettStageInt * 6f / 5f * GettStageInt;
           
           if(TotalScoreInt2 >= CalcTargetScoreInt)
           {
               GotItBool = true;
           }          

            int OldHighScore =ObscuredPrefs.GetInt("HighscoreTargetMode");
           if(TotalScoreInt2 > OldHighScore)
           {
               ObscuredPrefs.SetInt("HighscoreTargetMode",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");
               
           }
       }

        // Arcade uses the same 5000 + 500 per stage target as time attack. From this mode on, a
        // score of 0 never becomes a high score.
        if(GameMode ==3)
        {
               int GettStageInt = ObscuredPrefs.GetInt("ArcadeModeStage");
               int CalcTargetScoreInt = 5000 + (GettStageInt * 500);

               if(TotalScoreInt2 > CalcTargetScoreInt)
               {
                   GettStageInt ++;
                   ObscuredPrefs.SetInt("ArcadeModeStage",GettStageInt);
               }

           int OldHighScore =ObscuredPrefs.GetInt("HighscoreArcade");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreArcade",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");              
           }  
        }

        
        if(GameMode ==4)
        {

               int GettStageInt = ObscuredPrefs.GetInt("ExpertModeStage");
               // Expert has a lower base target of 1000 + 500 per stage, so stage 4 needs more
               // than 3000.
               int CalcTargetScoreInt = 1000 + (GettStageInt * 500);

               if(TotalScoreInt2 > CalcTargetScoreInt)
               {
                   GettStageInt ++;
                   ObscuredPrefs.SetInt("ExpertModeStage", GettStageInt);
               }

           int OldHighScore = ObscuredPrefs.GetInt("HighscoreExpert");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreExpert",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");
           }  
        }


        
        // Modes 5 to 8 only keep a high score, each under its own key.
        if(GameMode ==5)
        {
                
           int OldHighScore =ObscuredPrefs.GetInt("HighscoreTrashCanChallange");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreTrashCanChallange",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");              
           }  
        }

                if(GameMode ==6)
        {
                
           int OldHighScore =ObscuredPrefs.GetInt("HighscoreSignChallange");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreSignChallange",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");              
           }  
        }

                if(GameMode ==7)
        {
                
           int OldHighScore =ObscuredPrefs.GetInt("HighscoreBarelChallange");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreBarelChallange",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");              
           }  
        }

            if(GameMode ==8)
        {
                
           int OldHighScore =ObscuredPrefs.GetInt("HighscoreWheels");
           if(TotalScoreInt2 > OldHighScore && TotalScoreInt2 != 0)
           {
               ObscuredPrefs.SetInt("HighscoreWheels",TotalScoreInt2);
               HightScoreGO.SetActive(true);
               HightScoreGO.GetComponent<Animator>().Play("AnimationHighScore");              
           }  
        }

        // The remaining figures appear one every 0.45 seconds: hits, then the percentage rounded
        // to a whole number, then experience, then gold.
        yield return new WaitForSeconds (0.45f);
        CashSoundFunc();
        TotalHitsText.text = HitShotsInt.ToString(string.Empty);
        yield return new WaitForSeconds (0.45f);
      

        CashSoundFunc();
        
        PercentageText.text = PercantageF.ToString("0");

        yield return new WaitForSeconds (0.45f);

        CashSoundFunc();
     
        ExperienceText.text = ExperienceInt.ToString("0");

        yield return new WaitForSeconds (0.45f);

        CashSoundFunc();

        // Gold depends on the mode and is doubled before being cut to an int when DoubleGold is 1.
        // Mode 1 gives score / 200 (5000 gives 25), mode 3 gives score / 100 × 0.7 (35), mode 4
        // gives score / 100 × 2 (100), and modes above 4 give score / 100 (50). Mode 2 earns no
        // gold and leaves GoldText as it was.
        if(GameMode ==1)
        {          

            float Gold = TotalScoreInt2 / 200f;

            if(ObscuredPrefs.GetInt("DoubleGold") == 1)
            {
                Gold = Gold * 2;
            }
                    
            GoldText.text = ((int)Gold).ToString(string.Empty);
            
            // The amount shown and the amount saved are the same truncated value.
            int getGold = ObscuredPrefs.GetInt("Gold");
            getGold = getGold + ((int)Gold);
            ObscuredPrefs.SetInt("Gold",getGold);
        }
        
           if(GameMode ==3)
        {          

            float Gold = TotalScoreInt2 / 100f * 0.7f;

             if(ObscuredPrefs.GetInt("DoubleGold") == 1)
            {
                Gold = Gold * 2;
            }
                    
            GoldText.text = ((int)Gold).ToString(string.Empty);
            
            int getGold = ObscuredPrefs.GetInt("Gold");
            getGold = getGold + ((int)Gold);
            ObscuredPrefs.SetInt("Gold",getGold);
        }

         if(GameMode ==4)
        {          

            float Gold = TotalScoreInt2 / 100f * 2;

             if(ObscuredPrefs.GetInt("DoubleGold") == 1)
            {
                Gold = Gold * 2;
            }
                    
            GoldText.text = ((int)Gold).ToString(string.Empty);
            
            int getGold = ObscuredPrefs.GetInt("Gold");
            getGold = getGold + ((int)Gold);
            ObscuredPrefs.SetInt("Gold",getGold);
        }

         if(GameMode > 4)
        {          

            float Gold = TotalScoreInt2 / 100f;

             if(ObscuredPrefs.GetInt("DoubleGold") == 1)
            {
                Gold = Gold * 2;
            }
                    
            GoldText.text = ((int)Gold).ToString(string.Empty);
            
            int getGold = ObscuredPrefs.GetInt("Gold");
            getGold = getGold + ((int)Gold);
            ObscuredPrefs.SetInt("Gold",getGold);
        }

    }


}
