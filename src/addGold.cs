/*
 * Counts up a gold figure in a text by one step per call, based on a saved entry fee.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class addGold : MonoBehaviour {

    public GameObject GoldTextGO;
    public bool StartCalcBool;
    private int EntyFeeGold;
    private int TotalGOld;
    public int Counter;


    /// <summary>
    /// Forwards to the addGold on GoldTextGO, so that component's own fields, sound and text are
    /// used. That component must have StartCalcBool set, or its fee stays 0.
    /// </summary>
    public void ADDGOLD()
    {
        GoldTextGO.GetComponent<addGold>().CalcGold();
    }


    void Start()
    {
        if(StartCalcBool)
        {
            EntyFeeGold = ObscuredPrefs.GetInt("EntyFee");
            
            EntyFeeGold = EntyFeeGold / 10; 
            if(EntyFeeGold < 1)
            {
                EntyFeeGold =1;
            }
           
        }

    }
    
  
    /// <summary>
    /// Each call adds a tenth of the fee, at least 1, to the total. On the 19th call, totals in the
    /// listed ranges snap to fixed amounts; for example, a fee of 50 adds 5, and 19 × 5 = 95 snaps
    /// to 90. A fee under 20 gives 1, which always shows 9.
    /// </summary>
    public void CalcGold()
    {
        
        if(EntyFeeGold != 1)
        {

            Counter ++;

        TotalGOld = TotalGOld + EntyFeeGold;

            if(TotalGOld >= 9 && TotalGOld < 30 &&  Counter == 19)
            {
                TotalGOld = 9;  
            }
            
                if(TotalGOld > 30 && TotalGOld < 110 &&  Counter == 19)
            {
                TotalGOld = 90;  
            }

                if(TotalGOld > 110 && TotalGOld < 230 &&  Counter == 19)
            {
                TotalGOld = 360;  
            }

            if(TotalGOld > 750 &&  Counter == 19)
            {
                TotalGOld = 800;
            }

        }
        else
        {
            TotalGOld = 9;
        }
       
        
        GoldTextGO.GetComponent<UnityEngine.UI.Text>().text = TotalGOld.ToString(string.Empty);
      
        this.GetComponent<PlaySingleSound>().PlaySound();
         
    }




}
