/*
 * Turns on one character at scene start: the saved YourPlayer index when it is 0 or 1, otherwise
 * the first entry in the list.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Your_Player_Ingame : MonoBehaviour {

    public List <GameObject> AllAvaibleChars = new List<GameObject>();
    public int NewPlayer_Int;   

    void Start ()
    {

        int YourPlayer = ObscuredPrefs.GetInt("YourPlayer");

        if(YourPlayer <=1)
        {
        AllAvaibleChars[YourPlayer].SetActive (true);
        }
        else
        {
        AllAvaibleChars[0].SetActive (true);
        }
    }
	
}
