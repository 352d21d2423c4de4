/*
 * Deactivates its own game object after 2.5 seconds of accumulated frames.
 */
using UnityEngine;

public class HideAfterSomeTime : MonoBehaviour 
{
	float Timer;
			
	void Update () 
	{
		Timer = Timer + Time.deltaTime;
		
		if(Timer > 2.5f)
		{	
			this.gameObject.SetActive(false);
		}
	}
}
