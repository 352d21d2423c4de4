/*
 * Sets the NoStartBanner flag in ObscuredPrefs, then loads the named level asynchronously in a
 * coroutine started by LoadLevelFunc, logging the load progress while waiting on the operation.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class NoTargetScoreOnStart : MonoBehaviour
{
    IEnumerator StartLoading(string LevelName)
    {

        AsyncOperation async1 = Application.LoadLevelAsync(LevelName);
        while (!async1.isDone)
        {
            Debug.Log(async1.progress);

            yield return async1;
        }
    }

    public void LoadLevelFunc(string LevelName)
    {

        ObscuredPrefs.SetInt("NoStartBanner", 1); // NO AD
        StartCoroutine("StartLoading",LevelName);
    }
}
