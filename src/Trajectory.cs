/*
 * Previews a projectile arc by sampling the drag-free ballistic formulas at whole seconds and
 * spawning a marker at each point. It also launches this object's Rigidbody forward at speed when
 * the 1 key is pressed.
 */
using UnityEngine;
using System.Collections.Generic;

public class Trajectory : MonoBehaviour {

	public float speed; //initial speed of the projectile 
	public float Gravity; //gravity of the world
	public float ShootAngle; //the shooting angle of the projectile in radians
	
	public Transform EndPosGO; //end Position of Target
	public Vector3 EndPos; //end Position of Target
	public Vector3 OptimalDirection;
	
	public float time; //time of moving projectile
	private List<Vector3> PosList = new List<Vector3>();

	public float TimerIntervall;
	
	public float xt; //position of the horizontal part of projectile
	public float yt; //position of the vertical part of projectile
	
	public float rt;
	
	public GameObject projectile; //type of the object you want to shoot
	
	public GameObject TargeterGO;

	void Start ()       
	{
		
		EndPos = EndPosGO.position;
		OptimalDirection = EndPosGO.position - transform.position;
		
		
		
		Gravity = 9.81f; //using gravity of the Earth
		
		time = 1;
		
		// Horizontal x = v·t·cos(angle) and vertical y = v·t·sin(angle) − g·t²/2; with speed 20,
		// angle 0.5 rad and t = 1 this gives about 17.55 and 4.68.
		xt = speed * time *Mathf.Cos(ShootAngle);
		yt = speed * time * Mathf.Sin(ShootAngle) - ((Gravity / (2) * time * time));
		
		
		rt = xt / yt;

		// Samples t = 0 to 19 seconds, so the first marker sits at the world origin and the later
		// ones follow the arc out from there.
		for(int t = 0; t < 20; t++){
			xt = speed * t * Mathf.Cos(ShootAngle);
			yt = speed * t * Mathf.Sin(ShootAngle) - ((Gravity / (2) * t * t));
			PosList.Add (new Vector3(xt,yt,0));
		}

		for(int t = 0; t < 20; t++){

			GameObject gm =  Instantiate(projectile, transform.position,transform.rotation ) as GameObject;
			gm.transform.position = PosList[t];
		}
		
	}

	public void ShootBall(){
		Debug.Log("Shoot");
		gameObject.transform.eulerAngles = new Vector3(-ShootAngle * Mathf.Rad2Deg,0 , 0);
		gameObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.forward * speed);
		
	}
	
	void Update () {
		
		
		if(Input.GetKeyDown("1")){
			
			ShootBall();
		}
	}

}
