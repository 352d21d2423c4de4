/*
 * Holds the tunable fire strength and next color, and has no behavior of its own.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour {

	public float fireStrength = 500;
	public Color nextColor = Color.red;

}
