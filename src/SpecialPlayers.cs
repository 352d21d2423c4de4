/*
 * Inspector data for a special player: appearance indices, accuracy and power, height, a
 * preference key, and a gold price with its display text.
 */
using UnityEngine;

public class SpecialPlayers : MonoBehaviour
{
	public int ClothInt;
	public int AccuracyInt,PowerInt;
	public int HairInt,HairColorInt;
	public int SkinInt;
	public int BodyNormalInt;
	public string PlayerPrefstring;
	public int GlassesInt;
	public float Height;
	public int GoldPrice;
	public string GoldPriceText;
}
