/*
 * Holds a cloth item's price, accuracy and name for the shop.
 */
using UnityEngine;

public class ClothScript : MonoBehaviour {

	public int Price;
	public int Accuracy;
	public string ClothName;
}
