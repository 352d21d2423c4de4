/*
 * Shows the saved experience total in this object's Text with a dot between thousands groups, e.g.
 * 1234 becomes 1.234 and 1234567 becomes 1.234.567.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalExpScript : MonoBehaviour {

    private string ExperienceString;
    private int StringINt;
    private string showExperience;



    void Start()
    {
        int Experience = ObscuredPrefs.GetInt("Experience");
        ExperienceString = Experience.ToString();
        StringINt = ExperienceString.Length;
        
        // Copies the digits one by one and appends a dot after the digit that ends each leading
        // group, which depends on the digit count. Only lengths 4 to 8 get dots, so 999 and
        // 123456789 show unchanged.
        for (int i = 0; i < ExperienceString.Length; i++)
        {
            // showExperience starts as null, which C# treats as empty in concatenation.
            showExperience = showExperience + ExperienceString[i];
            if (StringINt == 4 && i == 0)
            {
                showExperience = showExperience + ".";
            }
            if (StringINt == 5 && i == 1)
            {
                showExperience = showExperience + ".";
            }
            if (StringINt == 6 && i == 2)
            {
                showExperience = showExperience + ".";
            }
            if (StringINt == 7)
            {
                if (i == 0)
                {
                    showExperience = showExperience + ".";
                }
                if (i == 3)
                {
                    showExperience = showExperience + ".";
                }
            }
            if (StringINt == 8)
            {
                if (i == 1)
                {
                    showExperience = showExperience + ".";
                }
                if (i == 4)
                {
                    showExperience = showExperience + ".";
                }
            }

        }
       GetComponent<Text>().text = showExperience;
    }
}
