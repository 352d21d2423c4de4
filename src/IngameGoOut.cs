/*
 * Saves a per-mode high score and returns to the main menu. GoOutIngame reads the match score from
 * the StartScript on GameLogicGO and the GameMode from ObscuredPrefs. It writes the score to that
 * mode's key only if it beats the stored value, then calls LoadLevelFunc, which resets the time
 * scale and starts an async scene load.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;

public class IngameGoOut : MonoBehaviour {
    public GameObject GameLogicGO, LoadingScreen;
    IEnumerator StartLoading(string LevelName) {
        AsyncOperation async = Application.LoadLevelAsync(LevelName);

        // Yielding the AsyncOperation suspends until loading finishes, so the progress is logged
        // once on the first pass.
        while (!async.isDone) {
            Debug.Log(async.progress);
            yield return async;
        }
    }
    public void GoOutIngame() {
        int ScoreInt = GameLogicGO.GetComponent<StartScript>().ScoreInt;
        int GameMode = ObscuredPrefs.GetInt("GameMode");

        // Modes 1 and 2 save whenever the score beats the stored value, and modes 3 to 8 also
        // require a non-zero score. For example, in mode 4 with 120 stored, a score of 150 is
        // saved and 100 is not. Any other GameMode saves nothing but still loads the menu.
        if (GameMode == 1) {
            int TimeAttackScore = ObscuredPrefs.GetInt("HighscoreTimeAttack");
            if (ScoreInt > TimeAttackScore) {
                ObscuredPrefs.SetInt("HighscoreTimeAttack", ScoreInt);
            }
        }

        if (GameMode == 2) {
            int TargetModeScore = ObscuredPrefs.GetInt("HighscoreTargetMode");
            if (ScoreInt > TargetModeScore) {
                ObscuredPrefs.SetInt("HighscoreTargetMode", ScoreInt);
            }
        }

        if (GameMode == 3) {
            int ArcadeScore = ObscuredPrefs.GetInt("HighscoreArcade");
            if (ScoreInt > ArcadeScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreArcade", ScoreInt);
            }
        }

        if (GameMode == 4) {
            int ExpertScore = ObscuredPrefs.GetInt("HighscoreExpert");
            if (ScoreInt > ExpertScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreExpert", ScoreInt);
            }
        }

        if (GameMode == 5) {
            int TrashCanChallangeScore = ObscuredPrefs.GetInt("HighscoreTrashCanChallange");
            if (ScoreInt > TrashCanChallangeScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreTrashCanChallange", ScoreInt);
            }
        }

        if (GameMode == 6) {
            int SignChallangeScore = ObscuredPrefs.GetInt("HighscoreSignChallange");
            if (ScoreInt > SignChallangeScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreSignChallange", ScoreInt);
            }
        }

        if (GameMode == 7) {
            int BarelChallangeScore = ObscuredPrefs.GetInt("HighscoreBarelChallange");
            if (ScoreInt > BarelChallangeScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreBarelChallange", ScoreInt);
            }
        }

        if (GameMode == 8) {
            int WheelsChallangeScore = ObscuredPrefs.GetInt("HighscoreWheels");
            if (ScoreInt > WheelsChallangeScore && ScoreInt != 0) {
                ObscuredPrefs.SetInt("HighscoreWheels", ScoreInt);
            }
        }
        LoadLevelFunc("MainMenu");
    }

    public void LoadLevelFunc(string LevelName) {
        // Time.timeScale is global and outlives scene loads, so it is set back to 1 here; without
        // this the menu would keep any time scale the match left.
        Time.timeScale = 1;
        // The string overload passes LevelName as the coroutine's single argument.
        StartCoroutine("StartLoading", LevelName);
    }
}
