/*
 * Lets the player pick a hair style and colour, unlocked by saved experience, and stores the
 * choice in ObscuredPrefs. Start builds AvaibleHairsList from HairsList using the saved
 * experience, then restores the saved style and tints it. The style buttons step HairCounter
 * through that list with wraparound, show one entry and save the index. The colour buttons step
 * ColorSwitchInt through 1 to 14. ColorSwitchFunc turns the colour index into HairColorSetup,
 * which every tint then reads, so it must run before each SetColor call.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class HairCustom : MonoBehaviour {
    /// <summary>
    /// Written only by ColorSwitchFunc and read by every SetColor call.
    /// </summary>
    Color HairColorSetup;

    public GameObject[] HairsList;

    public GameObject UnlockGO;

    /// <summary>
    /// Start appends to whatever the list already holds, so any entries it starts with stay in
    /// front of the unlocked ones.
    /// </summary>
    public List<GameObject> AvaibleHairsList = new List<GameObject>();

    /// <summary>
    /// HairCounter indexes AvaibleHairsList, as saved under HairStyle, and its entry 0 is never
    /// shown or tinted. ColorSwitchInt stays within 1 to 14 once the colour
    /// buttons have stepped it.
    /// </summary>
    public int HairCounter, ColorSwitchInt;

    void Start() {
        int CurrentExperienceInt = ObscuredPrefs.GetInt("Experience");

        // Index 0 is skipped. With experience 5000, a hair needing 3000 is added and one needing
        // 8000 is not.
        for (int i = 0; i < HairsList.Length; i++) {
            if (i != 0) {
                if (CurrentExperienceInt >= HairsList[i].GetComponent<HairScript>().NeededExperienceInt) {
                    AvaibleHairsList.Add(HairsList[i]);
                }
            }
        }

        HairCounter = ObscuredPrefs.GetInt("HairStyle");

        if (HairCounter != 0) {
            AvaibleHairsList[HairCounter].SetActive(true);
        }

        ColorSwitchInt = ObscuredPrefs.GetInt("HairColor");

        // The colour is resolved before the tint below. An unset HairColor reads as 0, which gives
        // the same colour as 1.
        ColorSwitchFunc();
        if (HairCounter != 0) {
            AvaibleHairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
        }
    }

    public void HairSwapLeft() {
        HairCounter--;
        // Wraps below zero to the last entry: with 4 available styles, stepping left from 0 gives
        // 3.
        if (HairCounter < 0) { HairCounter = AvaibleHairsList.Count - 1; }

        // Hides every available style except entry 0 before the selected one is shown, so at most
        // one of them stays active.
        for (int i = 0; i < AvaibleHairsList.Count; i++) {
            if (i != 0) {
                AvaibleHairsList[i].SetActive(false);
            }
        }

        if (HairCounter != 0) {
            AvaibleHairsList[HairCounter].SetActive(true);
        }

        if (HairCounter != 0) {
            // Styles needing exactly 130000 or 200000 experience are shown but not tinted, and no
            // colour is saved for them. For other styles the style and colour indexes are stored,
            // and the tint goes to the style index just read back.
            if (AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 130000 && AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 200000) {
                ObscuredPrefs.SetInt("HairStyle", HairCounter);
                ObscuredPrefs.SetInt("HairColor", ColorSwitchInt);

                ColorSwitchFunc();
                if (HairCounter != 0) {
                    AvaibleHairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                }
            }
        }

        // Saved again in every case, so index 0 and the untinted styles are also kept as the
        // selected style.
        ObscuredPrefs.SetInt("HairStyle", HairCounter);
    }

    public void HairSwapRight() {
        HairCounter++;
        // Wraps past the end back to 0: with 4 available styles, stepping right from 3 gives 0.
        if (HairCounter > AvaibleHairsList.Count - 1) { HairCounter = 0; }

        for (int i = 0; i < AvaibleHairsList.Count; i++) {
            if (i != 0) {
                AvaibleHairsList[i].SetActive(false);
            }
        }

        if (HairCounter != 0) {
            AvaibleHairsList[HairCounter].SetActive(true);
        }

        if (HairCounter != 0) {
            if (AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 130000 && AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 200000) {
                ObscuredPrefs.SetInt("HairStyle", HairCounter);
                ObscuredPrefs.SetInt("HairColor", ColorSwitchInt);

                ColorSwitchFunc();
                if (HairCounter != 0) {
                    AvaibleHairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                }
            }
        }

        ObscuredPrefs.SetInt("HairStyle", HairCounter);
    }

    public void HairColorSwapLeft() {
        // Colour changes apply only to a selected style that is not excluded by the 130000 and
        // 200000 rule used in the style swaps.
        if (HairCounter != 0) {
            if (AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 130000 && AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 200000) {
                ColorSwitchInt--;
                // Wraps within 1 to 14: stepping left from 1 gives 14.
                if (ColorSwitchInt < 1) { ColorSwitchInt = 14; }

                // Both swap methods end by storing HairCounter, so after any swap this saved value
                // matches it.
                if (ObscuredPrefs.GetInt("HairStyle") != 0) {
                    ObscuredPrefs.SetInt("HairColor", ColorSwitchInt);

                    ColorSwitchFunc();
                    AvaibleHairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                }
            }
        }
    }

    public void HairColorSwapRight() {
        if (HairCounter != 0) {
            if (AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 130000 && AvaibleHairsList[HairCounter].GetComponent<HairScript>().NeededExperienceInt != 200000) {
                ColorSwitchInt++;
                // Stepping right from 14 gives 1.
                if (ColorSwitchInt > 14) { ColorSwitchInt = 1; }

                if (ObscuredPrefs.GetInt("HairStyle") != 0) {
                    ObscuredPrefs.SetInt("HairColor", ColorSwitchInt);

                    ColorSwitchFunc();
                    AvaibleHairsList[ObscuredPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                }
            }
        }
    }

    /// <summary>
    /// Turns ColorSwitchInt into an RGB tint by dividing 0 to 255 values by 255, the 0 to 1 range
    /// Color uses; for example 69/255 is about 0.27. Cases 0 and 1 give the same colour. Any value
    /// outside 0 to 14 only prints a message and leaves HairColorSetup as it was.
    /// </summary>
    public void ColorSwitchFunc() {
        switch (ColorSwitchInt) {
            case 14:
                Debug.Log("Green");
                HairColorSetup = new Color(69f / 255f, 176f / 255f, 69f / 255f);
                break;
            case 13:
                Debug.Log("Blue");
                HairColorSetup = new Color(35f / 255f, 35f / 255f, 197f / 255f);
                break;
            case 12:
                Debug.Log("VIOLETTE");
                HairColorSetup = new Color(161f / 255f, 38f / 255f, 178f / 255f);
                break;
            case 11:
                Debug.Log("Gray");
                HairColorSetup = new Color(183f / 255f, 166f / 255f, 158f / 255f);
                break;
            case 10:
                Debug.Log("Orange");
                HairColorSetup = new Color(165f / 255f, 107f / 255f, 70f / 255f);
                break;
            case 9:
                Debug.Log("Red");
                HairColorSetup = new Color(150f / 255f, 25f / 255f, 25f / 255f);
                break;
            case 8:
                Debug.Log("Red");
                HairColorSetup = new Color(141f / 255f, 74f / 255f, 67f / 255f);
                break;
            case 7:
                Debug.Log("Red");
                HairColorSetup = new Color(181f / 255f, 82f / 255f, 57f / 255f);
                break;
            case 6:
                Debug.Log("Black");
                HairColorSetup = new Color(13f / 255f, 13f / 255f, 13f / 255f);
                break;
            case 5:
                Debug.Log("Brown");
                HairColorSetup = new Color(83f / 255f, 61f / 255f, 53f / 255f);
                break;
            case 4:
                Debug.Log("LightBrown");
                HairColorSetup = new Color(129f / 255f, 101f / 255f, 79f / 255f);
                break;
            case 3:
                Debug.Log("LightBrown");
                HairColorSetup = new Color(167f / 255f, 133f / 255f, 106f / 255f);
                break;
            case 2:
                Debug.Log("Blonde medium");
                HairColorSetup = new Color(178f / 255f, 172f / 255f, 106f / 255f);
                break;
            case 1:
                Debug.Log("Blonde light");
                HairColorSetup = new Color(255f / 255f, 233f / 255f, 169f / 255f);
                break;
            case 0:
                Debug.Log("Blonde light");
                HairColorSetup = new Color(255f / 255f, 233f / 255f, 169f / 255f);
                break;
            default:
                print("Incorrect RandomHit Int!");
                break;
        }
    }
}
