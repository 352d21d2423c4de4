/*
 * A trigger that damps any body on layer 10 entering it: horizontal velocity is divided by 15 and
 * vertical velocity is set to -4.
 */
using UnityEngine;

public class SlowDown : MonoBehaviour
{
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer==10){
			other.gameObject.GetComponent<Rigidbody>().velocity=new Vector3(other.gameObject.GetComponent<Rigidbody>().velocity.x/15,-4,other.gameObject.GetComponent<Rigidbody>().velocity.z/15);
		}
	}
}
