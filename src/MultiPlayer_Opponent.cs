/*
 * Builds and tracks the second player in a two-player match. CreateOpponent switches on one
 * character model, loads skin, tattoo, cloth, glasses and ball textures from Resources, tints the
 * hair, sets name, level and flag, and starts a coroutine that downloads the avatar picture.
 * During play UpdateScore turns player 2's reported running total into a score, drives the
 * multiplier arrows and copies the totals to MultiPlayer_winBoard. ResetOpponent2 clears that
 * score state between matches.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.UI;
using System.Collections.Generic;

public class MultiPlayer_Opponent : MonoBehaviour {

	//Vars
	public int NewPlayer_Int = 0;
	public Material[] Cloth_Material;
	public Material Player_Material;
	public bool InGameBool;
	public bool MainMenuBool;
	public GameObject Player2_GO;
	public GameObject PlayerMesh;
	public GameObject[] HairsList;
	public int HairCounter;
	public GameObject GlasseMesh;
	public GameObject GlassesGO;

	public List <GameObject> AllAvaibleChars = new List<GameObject>();

	public Image G_Play_Image_Player2;
	public Image G_Play_Image_Player4;

	public int Player2_Integer = 0;
	bool CreatedPlayerBool;
	public Material Player2BallMaterial;

	public List<string> AllAvaibleBalls = new List<string>();

	public Text Player2ScoreBoardName;
	public Text Player2NameText;
	public Text Player2_LevelText2;
	public Image Player2FlagImage2;
	public bool CreateHimOnce;
	bool once;
	Texture2D User_Image_Player2;



	/// <summary>
	/// Fills AllAvaibleBalls with Ball0 to Ball19, the names CreateOpponent loads from Balls/ by
	/// indexing with BallInt; MultiplayerController keeps received ball values between 0 and 15.
	/// </summary>
	void Awake () {
		for (int i = 0; i < 20; i++) {
			AllAvaibleBalls.Add ("Ball"+ i.ToString());
		}
	}
	// Update is called once per frame
	void Update () {

	}

	//Create Him
	public void CreateOpponent(int SkinInt, int TattooInt, int ClothInt, int HairStyleInt, int HairColorInt, int GlassesInt, int PlayerInt, int BallInt, string Avatar_URL, int Player2Level, string Playe2Name, string ContryCodePlayer2) {
		// CreateHimOnce becomes true only at the end, so every later call does nothing while it
		// stays true.
		if (CreateHimOnce == false) {

			//Fix Char 
			for (int i = 0; i < AllAvaibleChars.Count; i++) {
			
				AllAvaibleChars[i].SetActive(false);
			}

			// An index outside the list, such as -1 or Count, falls back to the first model
			// instead of throwing.
			if (PlayerInt < 0 || PlayerInt >= AllAvaibleChars.Count) {
				PlayerInt = 0;
			}
			AllAvaibleChars[PlayerInt].SetActive(true);
			Player2_GO = AllAvaibleChars [PlayerInt];


			//Set Skin
			if (SkinInt != -10) {
				// -10 is the default SkinsInt in MultiplayerController; with it the current skin
				// texture stays.
				Texture skintex = Resources.Load("Skins/Skin " +SkinInt)  as Texture;
				PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture ("_DiffuseBase", skintex);
			}

			//Set Tattoo
				Texture TattooMes = Resources.Load("Tattoos/Tattoo"+ TattooInt)  as Texture;
				PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture ("_Overlay2", TattooMes);
			
			//Set Cloth
			Texture clothtex = Resources.Load("Cloth/Cloth"+ ClothInt)  as Texture;
			PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture ("_MainTex", clothtex);
			

			//Hair Style
			HairCounter = HairStyleInt;
			// Index 0 means no hair: out-of-range styles map to 0, and for 0 no hair object is
			// activated or tinted. Example: with 20 entries, style 28 becomes 0.
			if (HairCounter < 0 || HairCounter >= HairsList.Length) {
				HairCounter = 0;
			}
			if(HairCounter != 0){
				HairsList[HairCounter].SetActive(true);
			}

			//HairColor
			ColorSwitchInt = HairColorInt;
			// ColorSwitchFunc reads ColorSwitchInt, set just above, and writes HairColorSetup,
			// which the next step puts on the hair material.
			ColorSwitchFunc ();
			if(HairCounter != 0){
				HairsList[HairCounter].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
			}
			
			//Glases
			
			//if Bool true
			//Have Glassess activated
			//else disable Glasses Gameobject
			if(GlassesInt == 0){
				GlassesGO.SetActive(false);
			}
			else{
				GlassesGO.SetActive(true);
			}
			// This runs for every glasses value, including 0 when GlassesGO is hidden; a missing
			// resource gives a null texture through the as cast.
			Texture Glassestes = Resources.Load("Glasses/Glasses"+ GlassesInt)  as Texture;
			GlasseMesh.GetComponent<Renderer>().materials[0].SetTexture ("_MainTex", Glassestes);
			
			//Ball
			Player2BallMaterial.SetTexture ("_MainTex", Resources.Load("Balls/"+AllAvaibleBalls[BallInt])  as Texture);

			//Fade Player
			G_Play_Image_Player2.color = new Color (1, 1, 1, 0);

			//LEVEL
			Player2_LevelText2.text = Player2Level.ToString ();
			
			//Get Player Name
			if(Playe2Name != string.Empty){
				Player2ScoreBoardName.text	= Playe2Name;
				Player2NameText.text	= Playe2Name;
			}


			//Get Image And Fill Into G+
			if(Avatar_URL != string.Empty){
				// The avatar was made transparent above; only a successful download turns it white
				// again, so with an empty URL it stays invisible.
				StartCoroutine (Get_Other_Player_Image(Avatar_URL));
			}

			//GetFlag

			if(ContryCodePlayer2 != string.Empty){
				// A code with no matching sprite under Flags/, like an empty code, falls back to
				// the Flags/XX sprite.
				Player2FlagImage2.sprite = Resources.Load("Flags/"+ContryCodePlayer2, typeof(Sprite)) as Sprite;
				Debug.Log ("YEEEH");
				if(!Player2FlagImage2.sprite){
					Player2FlagImage2.sprite = Resources.Load("Flags/XX", typeof(Sprite)) as Sprite;
				}
			}
			else{
				Player2FlagImage2.sprite = Resources.Load("Flags/XX", typeof(Sprite)) as Sprite;
			}
			CreateHimOnce = true;
		}
	}





	/// <summary>
	/// Shows the downloaded picture on both G_Play_Image_Player2 and G_Play_Image_Player4. The loop
	/// repeats the download until the sprite is set, then once becomes true and later calls do
	/// nothing; a download error ends the coroutine with once still false.
	/// </summary>
	IEnumerator Get_Other_Player_Image(string Avatar_URL) {
		if (!once) {
		 //Running, Downloading Image
			while (!once) {
				WWW www = new WWW (Avatar_URL);
				yield return www;
				if (www.error != null) {
					yield break;
				}
				
				User_Image_Player2 = www.texture;
				
				G_Play_Image_Player2.sprite = Sprite.Create(User_Image_Player2, new Rect(0,0,User_Image_Player2.width, User_Image_Player2.height), new Vector2(0.5f, 0.5f));		//Povide Image
				G_Play_Image_Player2.gameObject.SetActive(true);
				G_Play_Image_Player2.color = Color.white;
				
				G_Play_Image_Player4.sprite = G_Play_Image_Player2.sprite;
				
				if(G_Play_Image_Player4.sprite){
					once = true;
				}
			}
		}
	}

	public GameObject MultiPlayer_WinBoard_GO;
	//SCORE
	public Text Player2_Score_Text;
	public Text Player2_Multiplier_Text;
	public GameObject[] Player2_Arrows;
	public int CalcInt;
	/// <summary>
	/// Target123 is treated as a running total, and only its increase since the last call scores,
	/// at 25 points each times Multiplier. Example: OldHitPoints 3, Target123 5, Multiplier 2 gives
	/// HitPointsDif 2 and CalcInt 2*25*2 = 100.
	/// </summary>
	public void UpdateScore(int Target123, int ShootsStarted, int ShootsHitted, int Multiplier, int MultiplierCounter){
	
		if (Target123 > OldHitPoints) {
			HitPointsDif = Target123-OldHitPoints;
			if(HitPointsDif != 0){
				CalcInt = HitPointsDif*25*Multiplier;
				Player2TotalScore += CalcInt;
			}

			// Update_P2_ScoreText shows CalcInt, so it has to run before CalcInt is cleared at the
			// end.
			Update_P2_ScoreText();
		}

		// Stored even when the value drops, such as to 0 after a reset, so the drop scores nothing
		// and the next increase is measured from the new value.
		OldHitPoints = Target123;

		// Clamping keeps both loops inside Player2_Arrows; with 5 arrows, a counter of 3 lights
		// arrows 0-2 and turns off 3-4, and 9 lights all 5.
		MultiplierCounter = Mathf.Clamp (MultiplierCounter, 0, Player2_Arrows.Length);

		for (int i = MultiplierCounter; i < Player2_Arrows.Length; i++) {
			Player2_Arrows[i].SetActive(false);
		}
		
		for (int i = 0; i < MultiplierCounter; i++) {
			Player2_Arrows[i].SetActive(true);
		}

	
		Player2_Score_Text.text = Player2TotalScore.ToString ();
		Player2_Multiplier_Text.text = "x"+ Multiplier.ToString();
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().TotalScoreInt_Player2 = Player2TotalScore;

		//Get Data To MP WinBoard
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().TotalShotsInt_Player2 = ShootsStarted;
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().HitShotsInt_Player2 = ShootsHitted;
		CalcInt = 0;
	}

	/// <summary>
	/// Clears score state and arrows but leaves CreateHimOnce and the avatar as they are.
	/// </summary>
	public void ResetOpponent2(){

		OldHitPoints = 0;
		HitPointsDif = 0;
		Player2TotalScore = 0;

		for (int i = 0; i < Player2_Arrows.Length; i++) {
			Player2_Arrows[i].SetActive(false);
		}


		Player2_Score_Text.text = Player2TotalScore.ToString ();
		Player2_Multiplier_Text.text = "x1";


		//MP WIN BOARD
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().TotalShotsInt_Player2 = 0;
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().TotalScoreInt_Player2 = 0;
		MultiPlayer_WinBoard_GO.GetComponent<MultiPlayer_winBoard> ().HitShotsInt_Player2 = 0;
	}

	//Text

	public int HitPointsDif;
	public int Player2TotalScore;
	public int OldHitPoints;
	public Text Add_Score_text_player2;
	public GameObject ScoreGO;
	public Text Player1Text;
	
	public GameObject Player2BorderGO;
	public GameObject Player1BorderGO;
	bool OverpathBool;
	bool OverpathBool2;

	void Update_P2_ScoreText(){
		Add_Score_text_player2.GetComponent<Animator>().Play ("AddPlayer2Points");
		Add_Score_text_player2.text = CalcInt.ToString ();
	}
	
	public int ColorSwitchInt;
	Color HairColorSetup;
	/// <summary>
	/// Maps ColorSwitchInt 0 to 14 onto fixed RGB values at full alpha, with 0 and 1 giving the
	/// same colour; any other value only logs a message and leaves HairColorSetup as it was.
	/// </summary>
	public void ColorSwitchFunc(){
		
		switch (ColorSwitchInt)
		{
		case 14:{
			HairColorSetup = new Color(0.27058825f, 0.6901961f, 0.27058825f,1);
			break;
		}case 13:{
			HairColorSetup = new Color(0.13725491f, 0.13725491f, 0.77254903f,1);
			break;
		}case 12:{
			HairColorSetup = new Color(0.6313726f, 0.14901961f, 0.69803923f,1);
			break;
		}case 11:{
			HairColorSetup = new Color(0.7176471f, 0.6509804f, 0.61960787f,1);
			break;
		}case 10:{
			HairColorSetup = new Color(0.64705884f, 0.41960785f, 0.27450982f,1);
			break;
		}case 9:{
			HairColorSetup = new Color(0.5882353f, 0.09803922f, 0.09803922f,1);
			break;
		}case 8:{
			HairColorSetup = new Color(0.5529412f, 0.2901961f, 0.2627451f,1);
			break;
		}case 7:{
			HairColorSetup = new Color(0.70980394f, 0.32156864f, 0.22352941f,1);
			break;
		}case 6:{
			HairColorSetup = new Color(0.050980393f, 0.050980393f, 0.050980393f);
			break;
		}case 5:{
			HairColorSetup = new Color(0.3254902f, 0.23921569f, 0.20784314f);
			break;
		}case 4:{
			HairColorSetup = new Color(0.5058824f, 0.39607844f, 0.30980393f);
			break;
		}case 3:{
			HairColorSetup = new Color(0.654902f, 0.52156866f, 0.41568628f);
			break;
		}case 2:{
			HairColorSetup = new Color(0.69803923f, 0.6745098f, 0.41568628f);
			break;
		}case 1:{
			HairColorSetup = new Color(1f, 0.9137255f, 0.6627451f);
			break;
		}case 0:{
			HairColorSetup = new Color(1f, 0.9137255f, 0.6627451f);
			break;
		}default:
			print ("Incorrect RandomHit Int!");
			break;
		}
	}
}
