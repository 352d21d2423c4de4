/*
 * Turns a mouse or touch swipe into a shot. Start lays out a row of aim points on both sides of
 * TargetGO, packed more tightly as the saved accuracy grows. On release, the code picks the point
 * whose bearing best matches the swipe angle, shifts it toward the centre by an amount based on
 * accuracy, and hands it to ShootScript.Shoot. While ShootScript.startTimer is set, dragging
 * pushes the ball sideways instead.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;



public class MouseSwipe : MonoBehaviour
{

		private UnityEngine.Vector2 firstPressPos;
		private UnityEngine.Vector2 secondPressPos;
		private UnityEngine.Vector2 currentSwipe;

		public float OptimalSwipe;

		public GameObject Ball;
		public GameObject TargetGO;
		public List<UnityEngine.GameObject> AllTargets = new List<UnityEngine.GameObject>();


		public List<float> TargetAngles = new List<float>();

		/// <summary>
		/// Saved accuracy divided by 15 with integer division, so 45 gives 3; it adds aim points,
		/// narrows their spacing and pulls the chosen point toward the centre.
		/// </summary>
		public int PrecistionINt;

		public bool MouseBool;
		public bool TutorialBool;



		public float DiffAngle;
		public float DiffAngle2;
		public float swipeAngle;

		public UnityEngine.Vector3 StartVectorBall;

		public UnityEngine.Vector2 DifVector2;
		public int smallestInt;

		public Vector2 v2;

		/// <summary>
		/// Seconds the press has been held; it counts only while PressedBool is set, which stays
		/// set after a swipe too short to throw until the next press zeroes it.
		/// </summary>
		private float Timer; 
		private bool PressedBool;

		public float dif2;

		private float oldAngle;  
		public float SwipeHeight;
		public float SwipeSpeed;

		  


	void Start()
	{
	



			if (!TutorialBool) {

					PrecistionINt = ObscuredPrefs.GetInt ("TotalACCURACY");

				PrecistionINt = PrecistionINt / 15;



			
		

					StartVectorBall = Ball.transform.position;
					// Makes 39 + 2P pairs at ±i·0.05·27/(27+2P) on x. With P at 0 that is 78
					// points 0.05 apart, out to ±1.95; with P at 3 it is 90 points about 0.041
					// apart, out to about ±1.84. Pairs are added +i then -i, so even indices lie
					// on the positive side.
					for( int i = 1; i < 40+PrecistionINt*2; i++)
					{
						GameObject instance =  Instantiate(TargetGO, transform.position, transform.rotation) as GameObject;


						instance.transform.position =  TargetGO.transform.position +
							new Vector3(i * 0.05f * 27/(27+PrecistionINt*2), 0, 0);


						AllTargets.Add(instance);

						GameObject instance2 =  Instantiate(TargetGO, transform.position, transform.rotation) as GameObject;


						instance2.transform.position =  TargetGO.transform.position +
							new Vector3(-i * 0.05f * 27/(27+PrecistionINt*2), 0, 0);

						AllTargets.Add(instance2);
					}

					for( int i = 0; i < AllTargets.Count; i++)
					{
						// Parenting keeps each point's world position but makes the row follow
						// TargetGO.
						AllTargets [i].gameObject.transform.parent = TargetGO.gameObject.transform;







					}

															
			}
			else {
				StartVectorBall = Ball.transform.position;
			}


		
	}



	public void ChangePositionOfTargets()
	{
	}


	private bool GetStartPoint;
	private UnityEngine.Vector2 StartPoint;
	private float NotMore;
	private bool EndBool  = false;


		void Update ()
		{


			if (PressedBool) {
				Timer += Time.deltaTime;
			}
			Swipe ();




	
		}

		/// <summary>
		/// Aims the same way as a mouse release in Swipe, but the strength comes from power and the
		/// shift toward the centre is 4 per accuracy point instead of 8.
		/// </summary>
		public void YEH(float power)
	{

		GetStartPoint = false;


		v2 = new UnityEngine.Vector2(TargetGO.transform.position.z, TargetGO.transform.position.x)
			- new UnityEngine.Vector2(Ball.transform.position.z, Ball.transform.position.x);
		OptimalSwipe = 180 + Mathf.Atan2(v2.y, v2.x) * Mathf.Rad2Deg;

		//Second
		secondPressPos = new UnityEngine.Vector2(Input.mousePosition.x,  Input.mousePosition.y);

		SwipeHeight = power;


		if (SwipeHeight > 0.275f) {

			UnityEngine.Vector2 Fist = secondPressPos - firstPressPos / 2;
			Fist = Fist * 10;



			//Swipe Speed of the Swip
			SwipeSpeed = 1 - (Timer);
			if (SwipeSpeed < 0.25f) {
				SwipeSpeed = 0.25f;
			}


			//Swip Height must at least 0.275


			if (SwipeHeight < 0.275f) {
				SwipeHeight = 0.275f;
			}


			//Swip Height max you can throw
			if (SwipeHeight > 1f) {
				SwipeHeight = 1;
			}






			PressedBool = false;

			Timer = 0;

			currentSwipe = new UnityEngine.Vector2(secondPressPos.x -firstPressPos.x, secondPressPos.y -firstPressPos.y);

			currentSwipe.Normalize();




			v2 = secondPressPos -
				firstPressPos
				;
			swipeAngle = Mathf.Atan2 (v2.x, v2.y) * Mathf.Rad2Deg;


			TargetAngles.Clear ();



			for (int i = 0; i < AllTargets.Count; i++) {
				v2 = new UnityEngine.Vector2 (AllTargets [i].transform.position.x, AllTargets [i].transform.position.z)
				- new UnityEngine.Vector2 (Ball.transform.position.x, Ball.transform.position.z);
				float AngleType = 180 + Mathf.Atan2 (v2.y, v2.x) * Mathf.Rad2Deg - 90 + swipeAngle;

				TargetAngles.Add (AngleType);


			}



			// Starts above any reachable value, so the first target checked becomes the current
			// best.
			oldAngle = 3600;


		

			for (int i = 0; i < TargetAngles.Count; i++) {


				if (TargetAngles [i] < 0) {
					TargetAngles [i] = TargetAngles [i] * -1;
				}

				if (TargetAngles [i] < oldAngle) {

					smallestInt = i;
					oldAngle = TargetAngles [i];



				}
			}

			smallestInt = smallestInt - (4*PrecistionINt);

			if (smallestInt < 0) {
				smallestInt = 0;
			}


			if (!TutorialBool) {



				GetComponent<ShootScript> ().Shoot (AllTargets [smallestInt]);



			} else {

				GetComponent<ShootScript> ().Shoot (TargetGO);


			}


			GetComponent<ShootScript> ().startTimer = true;


		}
	}


	private float SwiperTimer;
	public void Swipe()
		{



		// Before launch (startTimer false) a press and release make a throw; after launch, presses
		// steer the ball.
		if (!GetComponent<ShootScript> ().startTimer) {

			if (Input.GetMouseButtonDown (0)) {

				// The press stores only its x and sets y to 0, so the release point's full height
				// counts toward the swipe length.
				PressedBool = true;
				Timer = 0;


				//Stuff for first vector to move the ball scene
				firstPressPos = new UnityEngine.Vector2 (Input.mousePosition.x, 0);

			}

			if (Input.GetMouseButtonUp (0)) {
				GetStartPoint = false;

				//pick central position betwwen target and enmy shooter position from the
				v2 = new UnityEngine.Vector2 (TargetGO.transform.position.z, TargetGO.transform.position.x)
				- new UnityEngine.Vector2 (Ball.transform.position.z, Ball.transform.position.x);

				OptimalSwipe = 180 + Mathf.Atan2 (v2.y, v2.x) * Mathf.Rad2Deg;


			
				//Second
				secondPressPos = new UnityEngine.Vector2 (Input.mousePosition.x, Input.mousePosition.y);



				// Swipe length as a fraction of three quarters of the screen height. On a
				// 1080-pixel screen, a press at x 500 released at (520, 405) measures about 405.5
				// / 810 ≈ 0.50. Only lengths above 0.275 throw, and they are capped at 1.
				SwipeHeight = (UnityEngine.Vector2.Distance (firstPressPos, secondPressPos)) / (UnityEngine.Screen.height * 0.75f);


				if (SwipeHeight > 0.275f) {

					UnityEngine.Vector2 Fist = secondPressPos - firstPressPos / 2;
					Fist = Fist * 10;



					//Swipe Speed of the Swip
					SwipeSpeed = 1 - (Timer);
					// Faster swipes give a higher SwipeSpeed: a hold of 0.4 s gives 0.6, and any
					// hold of 0.75 s or longer stays at 0.25.
					if (SwipeSpeed < 0.25f) {
						SwipeSpeed = 0.25f;
					}


					//Swip Height must at least 0.275


					if (SwipeHeight < 0.275f) {
						SwipeHeight = 0.275f;
					}


					//Swip Height max you can throw
					if (SwipeHeight > 1f) {
						SwipeHeight = 1;
					}



				


					PressedBool = false;

					Timer = 0;

					currentSwipe = new UnityEngine.Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

					currentSwipe.Normalize ();




					v2 = secondPressPos -
					firstPressPos
					;
					// Angle measured from straight up, positive to the right; a swipe up and to
					// the right at 45° gives 45.
					swipeAngle = Mathf.Atan2 (v2.x, v2.y) * Mathf.Rad2Deg;







					TargetAngles.Clear ();



					for (int i = 0; i < AllTargets.Count; i++) {
						v2 = new UnityEngine.Vector2 (AllTargets [i].transform.position.x, AllTargets [i].transform.position.z)
						- new UnityEngine.Vector2 (Ball.transform.position.x, Ball.transform.position.z);
						// Combines each target's bearing from the ball on the x-z plane with the
						// swipe angle; the target whose absolute value is smallest is the one the
						// swipe points at.
						float AngleType = 180 + Mathf.Atan2 (v2.y, v2.x) * Mathf.Rad2Deg - 90 + swipeAngle;

						TargetAngles.Add (AngleType);


					}



					oldAngle = 3600;


			

					for (int i = 0; i < TargetAngles.Count; i++) {


						if (TargetAngles [i] < 0) {
							TargetAngles [i] = TargetAngles [i] * -1;
						}

						if (TargetAngles [i] < oldAngle) {

							smallestInt = i;
							oldAngle = TargetAngles [i];



						}
					}
					// Moves the pick 4P places toward the centre on the same side, since an even
					// shift keeps parity. With P at 3, index 30 (+16) becomes 6 (+4); any result
					// below 0 becomes index 0, the first positive point.
					smallestInt = smallestInt - (8*PrecistionINt);



					if (smallestInt < 0) {
						smallestInt = 0;
					}




					// In the tutorial the shot always goes to TargetGO itself.
					GetComponent<ShootScript> ().Shoot (TutorialBool ? TargetGO : AllTargets [smallestInt]);


					GetComponent<ShootScript> ().startTimer = true;


				}
			}
		} else {

				if (Input.GetMouseButtonDown (0)) {

					if (!GetStartPoint) {

						// The first press after launch fixes the start point for steering.
						StartPoint = new Vector2( Input.mousePosition.x, Input.mousePosition.y);

						GetStartPoint = true;

					}



				}



				if (GetStartPoint) {


					UnityEngine.Vector2 secondPressPos = new UnityEngine.Vector2 (Input.mousePosition.x, Input.mousePosition.y);



					// Points from the pointer back to the start point and is normalised. Dragging
					// right pushes the ball toward negative x, and a pointer that has not moved
					// gives zero force.
					UnityEngine.Vector2 v2 = StartPoint - secondPressPos;

					v2.Normalize ();



					NotMore = UnityEngine.Vector2.Distance (StartPoint, secondPressPos);
					// Steering stops once the pointer is more than 300 pixels from the start
					// point, until the next press.
					if (NotMore > 300) {
						GetStartPoint = false;
					}


					Ball.GetComponent<Rigidbody> ().AddForce (new Vector3 (v2.x, 0, 0) * 4.25f);



				}

				if (Input.GetMouseButtonUp (0)) {

					GetStartPoint = false;


				}


			}

		
		}
	}
