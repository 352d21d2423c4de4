/*
 * Runs one shot cycle for a ball. Shoot stores the target and starts the player's kick animation.
 * RealShoot then aims the ball's projectileTargeter at that target, with a launch power taken from
 * the swipe. While startTimer is set, Update slows time as the ball nears TargetGO2, and it
 * restarts the ball through StartNewBall once a distance-based time limit passes or the ball falls
 * far short on z. StartNewBall and ResetGame2 return the ball, trail, camera and each tagged scene
 * object to the transforms that Start recorded outside tutorial mode.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShootScript : MonoBehaviour
{
	public GameObject[] TargetPos;
	public float Speed;
	public GameObject Ball;
	public Vector3 StartPos;
	public GameObject[] FindGameObjects;
	int GameMode;
	public bool TutorialBool;
	/// <summary>
	/// Counts shots and wraps back to 0 once it would pass the last TargetPos index.
	/// </summary>
	int ShootCounter;
	bool SlowMotionBool;
	GameObject TargetedGO;
	public GameObject PlayerGO;
	public bool LeftBool;
	public float SpeedBonus;
	public GameObject VisualBallGO;
	public GameObject WindGO;
	public GameObject SandParticleGO;
	public bool startTimer;
	public float timer;
	public GameObject BallGO,TargetGO2;
	/// <summary>
	/// Ball_Distance is measured at each RealShoot. Ball_Max_Timer is the number of seconds Update
	/// waits before it forces a new ball.
	/// </summary>
	float Ball_Distance,Ball_Max_Timer;
	/// <summary>
	/// ALlGameGO, ALlGamePosition and ALlGameRotation are parallel lists: index i in each refers to
	/// the same scene object.
	/// </summary>
	public List<GameObject> ALlGameGO = new List<GameObject>();
	public List <Vector3> ALlGamePosition = new List<Vector3>(); 
	public List <Vector3> ALlGameRotation = new List<Vector3>(); 
	public bool ChallangeRandomizeBool2;
	public int TutorialHitInt;
	public TutorialScript Tutorial_Script;
	public List<GameObject> AllAvaibleChars = new List<GameObject>();
	public GameObject TutorialBonusGO;
	public List <GameObject> AnimatorGOs = new List<GameObject>();
	/// <summary>
	/// When true, Update stops overwriting Ball_Max_Timer from Ball_Distance, so the timer set by
	/// StartNewBallDelay decides when the restart happens.
	/// </summary>
	bool NoDistanceCheckBool;
	

	void Start ()
	{

		if(!TutorialBool){
			// Only the stored values 0 and 1 pick a character directly, and any larger value falls
			// back to character 0.
			int Buying_Player_Int = ObscuredPrefs.GetInt("YourPlayer");
			if(Buying_Player_Int <= 1){
				PlayerGO = AllAvaibleChars[Buying_Player_Int];
			}else{
				PlayerGO = AllAvaibleChars[0];
			}
			if(!TutorialBool){
				GameMode=ObscuredPrefs.GetInt("GameMode");

				ALlGameGO.Clear();

				// Sorting by name makes the list order independent of the order Unity returns
				// tagged objects in.
				FindGameObjects = GameObject.FindGameObjectsWithTag("GameObjects").OrderBy(go=>go.name).ToArray();
				foreach(GameObject sg in FindGameObjects){
					ALlGameGO.Add(sg);
				}

				Ball.GetComponent<projectileTargeter>().targetPosition=TargetPos[0].transform.position;
				Ball.GetComponent<projectileTargeter>().initialVelocity=Speed;
				StartPos=Ball.transform.position;
				Ball_Max_Timer=2f;
				// Records each object's starting position and rotation, which the reset loops
				// later restore by index.
				for(int i=0;i<ALlGameGO.Count;i++){
					ALlGamePosition.Add(ALlGameGO[i].transform.position);
					ALlGameRotation.Add(ALlGameGO[i].transform.eulerAngles);
				}


			}
		}else{
			// Tutorial setup aims the ball but records no scene object transforms.
			GameMode=ObscuredPrefs.GetInt("GameMode");
			Ball_Max_Timer=2f;
			StartPos=Ball.transform.position;
			Ball.GetComponent<projectileTargeter>().targetPosition=TargetPos[0].transform.position;
			Ball.GetComponent<projectileTargeter>().initialVelocity=Speed;
		}
	}

	/// <summary>
	/// Aims back at TargetPos[0] and restores the 2 s limit, then leaves the rest of the reset to
	/// StartNewBall.
	/// </summary>
	public void RematchFunc(){
		Ball.GetComponent<projectileTargeter>().targetPosition=TargetPos[0].transform.position;
		Ball.transform.position=StartPos;	
		Ball_Max_Timer=2f;
		startTimer=false;
		StartNewBall();
	}

	/// <summary>
	/// Only stores the target and plays the animation. RealShoot reads TargetedGO, so Shoot has to
	/// run before it.
	/// </summary>
	public void Shoot(GameObject TargetGOs){
		TargetedGO=TargetGOs;
				
		if(!LeftBool){
			PlayerGO.GetComponent<PlayerScript>().StartShootAnimation();
		}else{
			PlayerGO.GetComponent<PlayerScript>().StartShootAnimationRight();
		}
	}

	public void RealShoot(){

		if(SandParticleGO){
			SandParticleGO.SetActive(true);
			SandParticleGO.GetComponent<ParticleSystem>().Play();
		}
		GetComponent<StartScript>().Shoots_Started++;
		GetComponent<StartScript>().TotalShootsStarted++;
		SlowMotionBool=true;
		Ball.GetComponent<projectileTargeter>().targetPosition=TargetedGO.transform.position;
		Ball_Distance=Vector3.Distance(Ball.transform.position,TargetedGO.transform.position);
		// Power is 8 plus 6 times the swipe height plus 6 times the swipe speed, with a floor of
		// 11. For example, height 0.5 and speed 0.5 give 8+3+3=14, while 0.1 and 0.1 give 9.2,
		// which is raised to 11.
		float HeightPower=GetComponent<MouseSwipe>().SwipeHeight*6f;
		float PowerFloat=8f+HeightPower+GetComponent<MouseSwipe>().SwipeSpeed*6f;
		if(PowerFloat<11){
			PowerFloat=11f;
		}

		Ball.GetComponent<projectileTargeter>().initialVelocity=PowerFloat;
		VisualBallGO.GetComponent<Animator>().Play("BallAnimation");

		ShootCounter++;
		if(ShootCounter>TargetPos.Length-1){
			ShootCounter=0;
		}

		// Asks the targeter for a launch solution. If it reports angleNotFound, the fallback below
		// fires the ball straight at the target instead.
		Ball.GetComponent<projectileTargeter>().getBearing();
		GetComponent<ReplayCams>().MoveCamGO=TargetedGO;
		GetComponent<ReplayCams>().FollowBool=true;

		if(Ball.GetComponent<projectileTargeter>().angleNotFound){
			Ball.transform.LookAt(TargetedGO.transform.position);
			// Pitches the ball upward by SwipeHeight×45 degrees before setting its velocity, so a
			// height of 0.5 tilts it by 22.5°.
			Ball.transform.eulerAngles+=new Vector3(-GetComponent<MouseSwipe>().SwipeHeight*45f,0,0);
			Ball.GetComponent<Rigidbody>().velocity=((Ball.transform.forward)*PowerFloat);
		}
		Ball.GetComponent<TrailRenderer>().time=0.5f;
		Ball.GetComponent<TrailRenderer>().enabled = true;
		// Wind is switched on for every game mode except 100.
		if(GameMode!=100){
			WindGO.GetComponent<WindScript>().WindOnBool=true;
		}

		if(TutorialBool){
			Tutorial_Script.DisabelHands();
		}
	}

	void ShootBall(){
		
	}

	/// <summary>
	/// Resets the scene like StartNewBall, but it does not score the shot, reposition the player or
	/// change the wind, and it ends with the trail on at 0.6 s.
	/// </summary>
	public void ResetGame2(){
		Time.timeScale = 1f;
		for (int i = 0; i < AnimatorGOs.Count; i++) {
			if(AnimatorGOs[i]){
				AnimatorGOs[i].GetComponent<Animator>().Play("New State");

			}
		}
		Ball.transform.eulerAngles=new Vector3(0,0,0);	
		// The body is made kinematic while its velocity is zeroed and it is moved, then released
		// again.
		Ball.GetComponent<Rigidbody>().isKinematic=true;
		Ball.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		// Turning off the trail and zeroing its time before the move back to StartPos keeps a
		// streak from being drawn across the jump.
		Ball.GetComponent<TrailRenderer>().enabled=false;
		Ball.GetComponent<TrailRenderer>().time=0;
		Ball.transform.position=StartPos;
		Ball.GetComponent<TrailRenderer>().enabled=true;
		Ball.GetComponent<TrailRenderer>().time=0.6f;
		Ball.GetComponent<Rigidbody>().isKinematic=false;
		startTimer=false;
		timer=0;
		GetComponent<ReplayCams>().ResetCam();
		GetComponent<ReplayCams>().FollowBool=false;	
		Time.timeScale = 1f;
		VisualBallGO.GetComponent<Animator>().Play("NoAnimation");			

		for( int i=0;i<ALlGameGO.Count;i++){
			ALlGameGO[i].transform.position=ALlGamePosition[i];
			ALlGameGO[i].transform.eulerAngles=ALlGameRotation[i];
			// Only objects that carry a Rigidbody have their motion cleared.
			if(ALlGameGO[i].GetComponent<Rigidbody>()){
				ALlGameGO[i].GetComponent<Rigidbody>().isKinematic=true;
				ALlGameGO[i].GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
				ALlGameGO[i].GetComponent<Rigidbody>().isKinematic=false;
			}
		}	
	}

	/// <summary>
	/// Scores the shot that just ended through CalcShootHitted before anything is reset.
	/// </summary>
	public void StartNewBall(){
		if(!TutorialBool){
			GetComponent<StartScript>().CalcShootHitted();
			Time.timeScale = 1f;

			for (int i = 0; i < AnimatorGOs.Count; i++) {
				if(AnimatorGOs[i]){
					AnimatorGOs[i].GetComponent<Animator>().Play("New State");
				}
			}
			// In GameMode 5 the Animators on the tagged scene objects are also rewound.
			if(GameMode==5){
				for (int i = 0; i < FindGameObjects.Length; i++) {
					Debug.Log ("JOOOOW");
					if(FindGameObjects[i].GetComponent<Animator>()){
						FindGameObjects[i].GetComponent<Animator>().Play("New State");

					}
				}
			}
			Ball.transform.eulerAngles=new Vector3(0,0,0);	
			Ball.GetComponent<Rigidbody>().isKinematic=true;
			Ball.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
			Ball.GetComponent<TrailRenderer>().enabled=false;
			Ball.GetComponent<TrailRenderer>().time=0;
			Ball.transform.position=StartPos;
			Ball.GetComponent<Rigidbody>().isKinematic=false;
			startTimer=false;
			timer=0;
			GetComponent<ReplayCams>().ResetCam();
			GetComponent<ReplayCams>().FollowBool=false;
			VisualBallGO.GetComponent<Animator>().Play("NoAnimation");
			for( int i=0;i<ALlGameGO.Count;i++){
				ALlGameGO[i].transform.position=ALlGamePosition[i];
				ALlGameGO[i].transform.eulerAngles=ALlGameRotation[i];
				if(ALlGameGO[i].GetComponent<Rigidbody>()){
					ALlGameGO[i].GetComponent<Rigidbody>().isKinematic=true;
					ALlGameGO[i].GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
					ALlGameGO[i].GetComponent<Rigidbody>().isKinematic=false;
				}
			}

			GetComponent<StartScript>().PositionPlayer();
			NoDistanceCheckBool=false;
			// A one-shot flag: positions are randomized for the next ball only, then the flag is
			// cleared.
			if(ChallangeRandomizeBool2){
				GetComponent<RandomPositions>().RandomizePositions2();
				ChallangeRandomizeBool2=false;
			}
			// Wind stays off until the next RealShoot and gets new directions here.
			WindGO.GetComponent<WindScript>().WindOnBool=false;
			WindGO.GetComponent<WindScript>().ChangeDircetions();
		}else{
			GetComponent<StartScript>().CalcShootHitted();
			TutorialBonusGO.SetActive(true);
			Time.timeScale = 1f;
			Ball.transform.eulerAngles=new Vector3(0,0,0);	
			Ball.GetComponent<Rigidbody>().isKinematic=true;
			Ball.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
			Ball.GetComponent<TrailRenderer>().enabled=false;
			Ball.GetComponent<TrailRenderer>().time=0;
			Ball.transform.position=StartPos;
		
			Ball.GetComponent<Rigidbody>().isKinematic=false;
			startTimer=false;
			timer=0;
			GetComponent<ReplayCams>().ResetCam();
			GetComponent<ReplayCams>().FollowBool=false;
			VisualBallGO.GetComponent<Animator>().Play("NoAnimation");
			NoDistanceCheckBool=false;
			// TutorialHitInt 1, 2 and 3 advance the tutorial by one step each. Any other value
			// only resets the ball.
			if(TutorialHitInt==1){
				Tutorial_Script.Interaction2();
			}
			if(TutorialHitInt==2){
				Tutorial_Script.Interaction3();
			}
			if(TutorialHitInt==3){
				Tutorial_Script.FinishTutorial();
			}
		}
	}

	/// <summary>
	/// Sets the timer to 0.85 s short of the limit, so Update restarts the ball after about 0.85 s
	/// more. With a 2.65 s limit, the timer starts at 1.8.
	/// </summary>
	public void StartNewBallDelay(){

		GetComponent<StartScript>().CalcShootHitted();
		timer=Ball_Max_Timer-0.85f;
		NoDistanceCheckBool=true;

	}
	
	// Update is called once per frame
	void Update ()
	{


		if(startTimer){
			timer+=Time.deltaTime;
				// Slow motion applies while the ball's z lies between the target z minus 1.5 and
				// plus 5. For a target at z 40, that is 38.5 to 45.
				if(BallGO.transform.position.z<TargetGO2.transform.position.z+5){
					if(TargetGO2.transform.position.z-1.5f<BallGO.transform.position.z){
						if(GameMode!=100){
							Time.timeScale = 0.625f;
						}
					}
				}
			if(!NoDistanceCheckBool){
				// The time limit grows with shot distance: 22 units gives 2.65 s. Distances of
				// exactly 15, 20 or 25, or outside 10 to 30, keep the current limit.
				if(Ball_Distance>10&&Ball_Distance<15){
					Ball_Max_Timer=2f;
				}
				if(Ball_Distance>15&&Ball_Distance<20){
					Ball_Max_Timer=2.25f;
				}
				if(Ball_Distance>20&&Ball_Distance<25){
					Ball_Max_Timer=2.65f;
				}
				if(Ball_Distance>25&&Ball_Distance<30){
					Ball_Max_Timer=3.1f;
				}
			}
			if(timer>Ball_Max_Timer){
				StartNewBall();
			}

			// A ball more than 20 units behind the target on z ends the shot early.
			if(BallGO.transform.position.z+20<TargetGO2.transform.position.z){
				StartNewBall();
			}
		}
	}

}
