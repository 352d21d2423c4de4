/*
 * Spins the object about all three axes at speed degrees per second.
 */
using UnityEngine;

public class ActRotatorExample : MonoBehaviour 
{
	[Range(1.0f, 100.0f)]
	public float speed = 5.0f;
	
	void Update () 
	{	
		transform.Rotate(speed * Time.deltaTime, speed * Time.deltaTime, speed * Time.deltaTime);
	}
}
