/*
 * Holds a hair style's gold price and the experience threshold that HairCustom compares against.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HairScript : MonoBehaviour {
    public int GoldPrice, NeededExperienceInt;
}
