/*
 * Shows the saved experience total in this object's Text with a dot between thousands groups, e.g.
 * 1234 becomes 1.234 and 1234567 becomes 1.234.567.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalExpScript : MonoBehaviour {

    private string GoldString;
    private int StringINt;
    private string showGold;



    void Start()
    {
        int Gold = ObscuredPrefs.GetInt("Experience");
        GoldString = Gold.ToString();
        StringINt = GoldString.Length;
        
        // Copies the digits one by one and appends a dot after the digit that ends each leading
        // group, which depends on the digit count. Only lengths 4 to 8 get dots, so 999 and
        // 123456789 show unchanged.
        for (int i = 0; i < GoldString.Length; i++)
        {
            // showGold starts as null, which C# treats as empty in concatenation.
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
