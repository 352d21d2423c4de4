/*
 * Inspector data for a fighter: a skin index, a name and two stats, with no logic.
 */
using UnityEngine;

public class SpecialFighter : MonoBehaviour
{
	public int SkinInt;
	public string SpecialName;
	public int Accuracy,Power;
}
