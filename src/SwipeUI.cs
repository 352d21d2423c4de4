/*
 * Reads one-finger swipes on a mode menu and steps through up to four multiplayer modes, playing a
 * transition animation and calling MultiPlayer_Modes right or left for each horizontal swipe.
 * Update records where the touch starts, notes any movement and measures the distance at the end,
 * then judges the swipe once both a move and an end have been seen. NoInputsBool gates all input.
 * StartMultiPlayer checks gold and login before it starts a quickmatch and hides this menu.
 */
using UnityEngine;

public class SwipeUI : MonoBehaviour {



	public Vector2 startPos;
	public Vector2 EndPos;
	public Vector2 direction;
	public bool directionChosen;
	/// <summary>
	/// Set when a touch ends. It is cleared when a touch begins, after a swipe with movement has
	/// been judged, or when a match starts.
	/// </summary>
	bool EndBool;

	float swipeminlengthX;
	float swipeminlengthY;
	float SwipeXLength;
	float SwipeYLength;

	public Animator UIAnim;
	/// <summary>
	/// Index of the current mode panel, clamped to 0..3 so each swipe moves at most one step.
	/// </summary>
	int SwipeCounter;

	public GameObject MultiPlayerGO;
	public GameObject SoundGO;

	public bool NoInputsBool;

	public GameObject SearchingBorder;
	public GameObject RelogGO;
	public GameObject NotEnoughGoldGO;
	void Start () {
		// The minimum swipe distance is one percent of screen width on both axes, e.g. 10.8 pixels
		// on a screen 1080 wide.
		swipeminlengthX = Screen.width /100f; 
		swipeminlengthY = Screen.width /100f; 
		SwipeCounter = 0;
	}
	
	public void StopUI(){
		NoInputsBool = true;
	}

	public void StartUI(){
		NoInputsBool = false;
		this.gameObject.SetActive(true);
	}

	public void StartMultiPlayer(int NeededGold){
		// Gold is checked before login, so a player short of gold sees the gold message even when
		// logged out.
		if(NeededGold <= CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold")){
		if(MultiPlayerGO.GetComponent<Ingame_Login>().LoggedIN == true){
			SearchingBorder.SetActive(true);
			EndBool = false;
			StopUI();
			SoundGO.GetComponent<PlaySingleSound>().PlaySound();
			MultiPlayerGO.GetComponent<MultiPlayer_Start>().StartQuickmatch();
			this.gameObject.GetComponent<ShowGameObject>().Show();
			this.gameObject.SetActive(false);
		}else{
			///LETS RELOG
			


			RelogGO.SetActive(true);
			this.GetComponent<PlaySingleSound>().PlaySound();

		}}else{
			//NOT ENOUGH CASH FOR POO
			NotEnoughGoldGO.SetActive(true);
			this.GetComponent<PlaySingleSound>().PlaySound();
		}
	}

	void Update () {

		if(!NoInputsBool){
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);	
			switch (touch.phase) {

			case TouchPhase.Began:
				startPos = touch.position;
					directionChosen = false;
					EndBool = false;
			break;
				
				case TouchPhase.Moved:
					direction = touch.position - startPos;	
					directionChosen = true;
			break;
				
			case TouchPhase.Ended:
				EndPos = touch.position;
				SwipeXLength = EndPos.x - startPos.x;
				if(SwipeXLength < 0){
					SwipeXLength = SwipeXLength * -1;
				}
				SwipeYLength = EndPos.y - startPos.y;
				if(SwipeYLength < 0){
					SwipeYLength = SwipeYLength * -1;
				}
				EndBool = true;
	
		
			break;
		}
		}

			// Touch positions start at the bottom-left, so this rect is the bottom quarter of the
			// screen; swipes that start there or in the top band are ignored.
			var WindowOneRect = new Rect(0, 0, Screen.width, Screen.height/4f);
			if(WindowOneRect.Contains(new Vector2(startPos.x, startPos.y),true)){
			
			}else{
				
			var WindowThreeRect = new Rect(0, Screen.height - (Screen.height/4f), Screen.width, Screen.height/3.5f);	
			if (WindowThreeRect.Contains (new Vector2(startPos.x, startPos.y),true)) {
				
			}else{
				

					if (EndBool == true && directionChosen == false && (SwipeXLength < swipeminlengthX && SwipeYLength < swipeminlengthY)) {

						
				}

				if (directionChosen == true && EndBool == true) {
					
						direction.Normalize();

						// A normalized direction with x below -0.9 and |y| under 0.45 counts as a
						// leftward swipe and advances the counter; at 3, another such swipe keeps
						// 3 and repeats the same animation and call.
						if (direction.x <  -0.9f && direction.y < 0.45f && direction.y > -0.45f && SwipeXLength > swipeminlengthX) {

						SwipeCounter = SwipeCounter + 1;
						if(SwipeCounter > 3){
							SwipeCounter = 3;
						}

						           

						if(SwipeCounter == 1){
							UIAnim.Play ("Swipe1_2");
							MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();

					}
						if(SwipeCounter == 2){
							UIAnim.Play ("Swipe2_3");
							MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();

						}

						if(SwipeCounter == 3){
							UIAnim.Play ("Swipe3_4");
							MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();
						}

							}

						if (direction.x > 0.9f && direction.y < 0.45f && direction.y > -0.45f && SwipeXLength > swipeminlengthX) {


						SwipeCounter = SwipeCounter - 1;
						if(SwipeCounter < 0){
							SwipeCounter = 0;
						}


						if(SwipeCounter == 0){
							UIAnim.Play ("Swipe2_1");
						    MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
						}
						if(SwipeCounter == 1){
							UIAnim.Play ("Swipe3_2");
							MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
						}
						if(SwipeCounter == 2){
							UIAnim.Play ("Swipe4_3");
							MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
						}

							}
						
					if (EndBool == true) {
						EndBool = false;
						directionChosen = false;
					}
				}
			}
			}
		}
	}
}
