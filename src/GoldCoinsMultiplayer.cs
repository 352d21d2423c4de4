/*
 * Animates paying a multiplayer entry fee. Every 0.175 seconds it shows the next coin and lowers
 * the displayed fee by an equal share, until all coins are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class GoldCoinsMultiplayer : MonoBehaviour
{
    int CounterInt;
    public GameObject[] GoldCoins;
    float Timer;
    public Text GoldText;
    int CoinsEntyfeeInt;
    int MinusInt;

    void Start()
    {
        CoinsEntyfeeInt = ObscuredPrefs.GetInt("EntyFee");
        GoldText.text = CoinsEntyfeeInt.ToString();
        // The share is the fee divided by the coin count, at least 1, e.g. a fee of 100 with 8
        // coins takes 12 per coin and leaves 4 shown at the end.
        MinusInt = CoinsEntyfeeInt / GoldCoins.Length;
        if(MinusInt<1)
        {
            MinusInt = 1;
        }
    }


    void Update()
    {
        if (CounterInt < GoldCoins.Length)
        {
            Timer = Timer + Time.deltaTime;
            if (Timer > 0.175f)
            {
                CoinsEntyfeeInt = CoinsEntyfeeInt - MinusInt;
                if(MinusInt ==1 && CoinsEntyfeeInt< 0)
                {
                    CoinsEntyfeeInt = 0;
                }
                GoldText.text = CoinsEntyfeeInt.ToString();
                GoldCoins[CounterInt].SetActive(true);
                Timer = 0;
                CounterInt = CounterInt + 1;
                // Clears the text once the fee reaches zero, e.g. a fee of 5 with 8 coins empties
                // after five steps.
                if(CoinsEntyfeeInt <= 0)
                {
                    GoldText.text = string.Empty;
                }
            }
        }
    }

}
