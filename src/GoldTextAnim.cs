/*
 * Shows the old gold total plus the amount to add in the linked Text; nothing is saved.
 */
using UnityEngine;
using UnityEngine.UI;


public class GoldTextAnim : MonoBehaviour
{

    public Text Gold_Text;
    public int GoldToAdd;
    public int OldGoldTotal;
    public void AddGold()
    {
        
        Gold_Text.text = (OldGoldTotal+GoldToAdd).ToString();
    }

}
