/*
 * Defines a component whose empty Awake does nothing when the object loads.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class NoCom : MonoBehaviour
{
	void Awake () {
	}
}
