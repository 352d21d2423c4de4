/*
 * Deactivates the GameObject this component sits on whenever SetInactiv is called.
 */
using UnityEngine;

public class SetObjectInactiv : MonoBehaviour {


	public void SetInactiv()
	{
		gameObject.SetActive (false);
	}
}
