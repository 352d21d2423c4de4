/*
 * Runs the freeze power-up. StartIceTime plays a sound through GameSounds on the same object and
 * shows the ice UI. After 9 seconds a coroutine sets StartBool on StartGameGO's StartScript and
 * hides the UI again.
 */
using System.Collections;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class IceTimeScript : MonoBehaviour {

    public GameObject IceTimeUIGO, StartGameGO;

    public void StartIceTime() {
        GetComponent<GameSounds>().PlayIceTimeSoundF();

        IceTimeUIGO.SetActive(true);
        StartCoroutine(StartIce(9.0f));
    }

    IEnumerator StartIce(float waitTime) {
        yield return new WaitForSeconds(waitTime);


        StartGameGO.GetComponent<StartScript>().StartBool = true;
        IceTimeUIGO.SetActive(false);
    }
}
