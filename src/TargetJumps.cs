/*
 * Shows the Targets one at a time, switching every 0.4 seconds and going back to the first after
 * the last; on the wrap frame nothing new is shown.
 */
using UnityEngine;

public class TargetJumps : MonoBehaviour {


	int CounterInt;
	public GameObject[] Targets;
	float Timer;

	void Update () {
		if(CounterInt < Targets.Length){
			Timer = Timer + Time.deltaTime;
			if(Timer > 0.4f){
				for(int i = 0;i<Targets.Length;i++){
					Targets[i].SetActive(false);
				}
				Targets[CounterInt].SetActive(true);
				Timer = 0;
				CounterInt++;
			}
		}else{
			CounterInt = 0;
		}
	}
}
