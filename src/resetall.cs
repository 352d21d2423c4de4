/*
 * ResetAll wipes every saved preference, including progress, gold and high scores.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class resetall : MonoBehaviour {

	void Start () {
	
	}

    public void ResetAll()
    {
        ObscuredPrefs.DeleteAll();
    }

}
