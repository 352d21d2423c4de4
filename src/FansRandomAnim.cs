/*
 * Gives each fan a random idle look at start, then plays one cheering clip when flags are set from
 * outside. StartingBool plays the clip matching the current roll after IntervallTime seconds and
 * then clears itself. StartBool rerolls among four clips and plays one at once, and that new roll
 * also picks the next StartingBool clip.
 */
using UnityEngine;

public class FansRandomAnim : MonoBehaviour 
{
	int RandomAnimtation;
	public Animator FanAnimC;
	float timer;
	public float IntervallTime;
	public bool StartingBool = new bool();
	
	public bool StartBool = new bool();
	
	void Start () 
	{
		FanAnimC = this.GetComponent<Animator>();
		
		// Integer Random.Range excludes the upper bound, so the roll is 1 to 6; rolls 2, 3 and 6
		// keep the default state and only change speed.
		RandomAnimtation = Random.Range(1,7);
		
		if(RandomAnimtation == 1)
		{
			FanAnimC.speed = 0.65f;
			FanAnimC.Play("Idle2");

		}
		
		if(RandomAnimtation == 2)
		{
			FanAnimC.speed = 0.9f;
			
		}
		
		if(RandomAnimtation == 3)
		{
			FanAnimC.speed = 0.7f;

		}
		
		if(RandomAnimtation == 4)
		{
			FanAnimC.Play("Idle2");
			FanAnimC.speed = 0.8f;

		}
		
		if(RandomAnimtation == 5)
		{
			FanAnimC.Play("HandsUp");
		}
		
		if(RandomAnimtation == 6)
		{
			FanAnimC.speed = 0.6f;
		}
	}
	void Update () 
	{
		if(StartingBool)
		{
			timer = timer + Time.deltaTime;
			
			if(timer > IntervallTime)
			{
				
				if(RandomAnimtation == 1)
				{
					FanAnimC.Play("ArmWave");
				}
				
				if(RandomAnimtation == 2)
				{
					FanAnimC.Play("Yelling");
				}
				
				if(RandomAnimtation == 3)
				{
					FanAnimC.Play("HandsUp");
				}
				
				if(RandomAnimtation == 4)
				{
					FanAnimC.Play("Clapping");
				}
				
				if(RandomAnimtation == 5)
				{
					FanAnimC.Play("HandsUp");
				}
				if(RandomAnimtation == 6)
				{
					FanAnimC.Play("ArmWave");
				}

				StartingBool = false;
				
				timer = 0;
			}
		}
		
		if(StartBool)
		{
			RandomAnimtation = Random.Range(1,5);
			
			if(RandomAnimtation == 1)
			{
				FanAnimC.Play("ArmWave");
			}
			
			if(RandomAnimtation == 2)
			{
				FanAnimC.Play("Yelling");
			}
			
			if(RandomAnimtation == 3)
			{
				FanAnimC.Play("HandsUp");
			}
			
			if(RandomAnimtation == 4)
			{
				FanAnimC.Play("Clapping");
			}
			StartBool = false;
		}
	}
}
