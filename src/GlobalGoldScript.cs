/*
 * Displays the saved gold total in this object's Text with dot thousands separators, and CalcGold
 * deducts a cost, saves the new total and redraws it. Start and CalcGold share the same digit
 * loop, which puts a dot after the digit ending each leading group for totals of 4 to 8 digits,
 * e.g. 12500 becomes 12.500 and 10000000 becomes 10.000.000.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalGoldScript : MonoBehaviour {

   public  string GoldString;
    /// <summary>
    /// Holds the digit count that decides where dots go; as an ObscuredInt it compares against
    /// plain ints through implicit conversion.
    /// </summary>
    public ObscuredInt StringINt;
    public string showGold;

	// Use this for initialization
	void Start ()
    {
        int Gold = ObscuredPrefs.GetInt("Gold");
        GoldString = Gold.ToString();
        StringINt = GoldString.Length;
        
        for(int i =0; i < GoldString.Length;i++)
        {
            showGold = showGold + GoldString[i];
            if (StringINt == 4 && i == 0)
            {
                showGold = showGold + ".";
            }
            if(StringINt == 5 && i == 1)
            {
                showGold = showGold + ".";
            }
            if(StringINt == 6 && i ==2)
            {
                showGold = showGold + ".";
            }
            if (StringINt == 7)
            {
                if (i == 0)
                {
                    showGold = showGold + ".";
                }
                if (i == 3)
                {
                    showGold = showGold + ".";
                }
            }
            if(StringINt == 8)
            {
                if(i == 1)
                {
                    showGold = showGold + ".";
                }
                if(i == 4)
                {
                    showGold = showGold + ".";
                }
            }

        }
       GetComponent<Text>().text = showGold;
    }


    public void CalcGold(int Gold_Cost)
    {
        // Both strings are emptied first because the loop appends to showGold; without this the
        // new total would be added after the old text.
        GoldString = string.Empty;
        showGold = string.Empty;

        int Gold = ObscuredPrefs.GetInt("Gold");
        // The cost is subtracted as given, e.g. 12500 minus 3000 is saved as 9500 and shown as
        // 9.500, and a negative cost raises the balance.
        Gold = Gold - Gold_Cost;
        ObscuredPrefs.SetInt("Gold", Gold);
        GoldString = Gold.ToString();
        StringINt = GoldString.Length;

        for (int i = 0; i < GoldString.Length; i++)
        {
            showGold = showGold + GoldString[i];
            if (StringINt == 4 && i == 0)
            {
                showGold = showGold + ".";
            }
            if (StringINt == 5 && i == 1)
            {
                showGold = showGold + ".";
            }
            if (StringINt == 6 && i == 2)
            {
                showGold = showGold + ".";
            }
            if (StringINt == 7)
            {
                if (i == 0)
                {
                    showGold = showGold + ".";
                }
                if (i == 3)
                {
                    showGold = showGold + ".";
                }
            }
            if (StringINt == 8)
            {
                if (i == 1)
                {
                    showGold = showGold + ".";
                }
                if (i == 4)
                {
                    showGold = showGold + ".";
                }
            }
        }
        GetComponent<Text>().text = showGold;
    }
}
