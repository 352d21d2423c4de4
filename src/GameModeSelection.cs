/*
 * Lets the player step through venue objects, showing only the selected one and saving its index
 * and a weather flag. A lock panel shows when experience is too low for venues above index 3.
 * Start reads the saved index and experience, then steps left and right once, which lands back on
 * the saved venue while refreshing the display and prefs. Both swipe methods use the same tiers:
 * indices 0–3 are always open, 4–7 need more than 15000 experience, and 8 and up need more than
 * 25000.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class GameModeSelection : MonoBehaviour {

    public int LocationInt;
    public GameObject[] Locations;
    public GameObject LocationUnlockGO;
    /// <summary>
    /// Read once in Start, so experience gained later in the scene does not change the lock checks.
    /// </summary>
    private int CurrentEXP;
    public Text UnlockedText;
	// Use this for initialization
	void Start ()
    {
        LocationInt = ObscuredPrefs.GetInt("LocationDesign");
        CurrentEXP = ObscuredPrefs.GetInt("Experience");
        // Reset before the swipes, which set it again for the venue they show.
        ObscuredPrefs.SetInt("Weather", 0);
        SwipeLeft();
        SwipeRight();
    }
	
    public void SwipeLeft()
    {
        LocationInt = LocationInt - 1;
        // Stepping below 0 wraps to the last venue, e.g. 0 becomes Locations.Length - 1.
        if (LocationInt < 0)
        {
            LocationInt = Locations.Length - 1;
        }

        for (int i = 0; i < Locations.Length; i++)
        {
            Locations[i].SetActive(false);
            ObscuredPrefs.SetInt("LocationDesign", LocationInt);
        }


        if (LocationInt <= 3)
        {
            ObscuredPrefs.SetInt("Weather", 0);
            LocationUnlockGO.SetActive(false);
        }

        if (LocationInt > 3 && LocationInt <= 7)
        {
            ObscuredPrefs.SetInt("Weather", 1);
            // The lock panel also shows at exactly 15000 experience; 15001 is the first value that
            // hides it.
            if (CurrentEXP <= 15000)
            {
                LocationUnlockGO.SetActive(true);
                UnlockedText.text = "Unlocked with 15.000 EXP";
            }
            else
            {
                LocationUnlockGO.SetActive(false);
            }
        }

        if (LocationInt > 7)
        {
            ObscuredPrefs.SetInt("Weather", 0);
            if (CurrentEXP <= 25000)
            {
                LocationUnlockGO.SetActive(true);
                UnlockedText.text = "Unlocked with 25.000 EXP";
            }
            else
            {
                LocationUnlockGO.SetActive(false);
            }
        }

            // Shown last, after the loop above hid every venue, so exactly one stays active.
            Locations[LocationInt].SetActive(true);
    }

    public void SwipeRight()
    {
        LocationInt = LocationInt + 1;
        // Stepping past the last venue wraps back to index 0.
        if (LocationInt > Locations.Length-1)
        {
            LocationInt = 0 ;
        }

        for (int i = 0; i < Locations.Length; i++)
        {
            Locations[i].SetActive(false);
            ObscuredPrefs.SetInt("LocationDesign", LocationInt);
        }


        if (LocationInt <= 3)
        {
            ObscuredPrefs.SetInt("Weather", 0);
            LocationUnlockGO.SetActive(false);
        }

        if (LocationInt > 3 && LocationInt <= 7)
        {
            ObscuredPrefs.SetInt("Weather", 1);
            if (CurrentEXP <= 15000)
            {
                LocationUnlockGO.SetActive(true);
                UnlockedText.text = "Unlocked with 15.000 EXP";
            }
            else
            {
                LocationUnlockGO.SetActive(false);
            }
        }

        if (LocationInt > 7)
        {
            ObscuredPrefs.SetInt("Weather", 0);
            if (CurrentEXP <= 25000)
            {
                LocationUnlockGO.SetActive(true);
                UnlockedText.text = "Unlocked with 25.000 EXP";
            }
            else
            {
                LocationUnlockGO.SetActive(false);
            }
        }


            Locations[LocationInt].SetActive(true);

    }
}
