/*
 * Runs one online match over Google Play Games real-time messages. Update first times the search,
 * and all of its work stops while NoMoreUpdate is set. Once MultiplayerController reports a
 * connection, Update runs a paced handshake that sends the name, the avatar URL, the country code
 * and then a packed state message, one step per tick. When the opponent's state has arrived, their
 * look, scores and name are copied from MultiplayerController, the match starts after a short
 * delay, and the state packet keeps going out every tick. MultiplayerController.Instance is the
 * store shared across these steps, and the reset methods return it to pre-match values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System;
using System.Text;
using GooglePlayGames.BasicApi.Multiplayer;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;

public class Matchmaker : MonoBehaviour
{
	public Text Sending_Text;


	/// <summary>
	/// Opponent's look, copied from MultiplayerController when the match starts and passed to
	/// MultiPlayer_Opponent.CreateOpponent.
	/// </summary>
	public int CharacterInt;
	public int ClothInt;
	public int GlassesInt;
	public int HairInt;
	public int HairColor;
	public int BallInt;
	public int TattooInt;


	public string Avatar_URL;


	/// <summary>
	/// Opponent's score values, refreshed from MultiplayerController on every tick once state
	/// packets are being sent.
	/// </summary>
	public int Target123;
	public int TotalShoots;
	public int TotalHits;
	public int Multiplier;
	public int MultiplierCounter;


	public string Player2Name;


	public GameObject GameLogicGO;


	public int My_LevelInt;

    public GameObject LoopSoundGO;


	// Skin Stuff

	public int SkinsInt = -10;
	/// <summary>
	/// When true, SendMessage fills the packet from the *Special fields below instead of the saved
	/// look, with character and tattoo fixed at 0.
	/// </summary>
	public bool SpecialPlayerBool;
	public int ClothIntSpecial;
	public int HairIntSpecial;
	public int HairColorIntSpecial;
	public int SkinIntSpecial;
	public int BodyNormalIntSpecial;
	public int GlassesIntSpecial;
	public float HeightSpecial;




	/// <summary>
	/// GameModes Stuff
	/// </summary>
	public GameObject MultiplayerGameModesGO;
	public GameObject SearchingWorldGO;
	public GameObject MyFlagGO;


	public int Player2Level;



	bool SearchForPlayer;

	bool reliable = true;

	// Bool for not Start twice

	public bool StartGameOnce2;

	public Text StatusText;

	public Text Player2ScoreBoardText;



	public GameObject BGSound;
	public GameObject Musicloopsound;


	public GameObject AdsGO;


	/// <summary>
	/// Shortens the three-second wait in StartDelay; a value of 1 gives a two-second wait.
	/// </summary>
	public float StartDelayF;

	public GameObject StartScreenGO;
	public GameObject StartLoadingScreenGO;



	/// <summary>
	/// Seconds since the last handshake or state send; Update compares it with 1.5 - syncedF.
	/// </summary>
	float UpdateTimer = 0;




	/// <summary>
	/// From the Satus Text
	/// </summary>
	string OldString;


	public Image G_Play_Image;


	/// <summary>
	/// Rematch
	/// </summary>
	public Text SendingCounterText;
	public Text SendToMuchText;

	/// <summary>
	/// Seconds spent searching without a connection; every 30 s it may show ShowAskSearhMore and
	/// then restarts from 0.
	/// </summary>
	float  StartTimer;

	public GameObject ShowAskSearhMore;


	/// <summary>
	/// Handshake stage: 0 sends the name, 1 the avatar URL, 2 the country code and 3 the full
	/// state, and 4 or more means state packets go out on every tick. RematchReset jumps straight
	/// to 4 to skip the first three steps.
	/// </summary>
	int SendNotToMuch;


	string ContryCode;

	/// <summary>
	/// Subtracted from the 1.5 s send interval; it becomes 1 once the match starts, so packets then
	/// go out every 0.5 s.
	/// </summary>
	public float syncedF;




	/// <summary>
	/// Local rematch vote; its low byte is the last byte of the state packet.
	/// </summary>
	public int RematchInt;

	public GameObject BackBtnGO;


	public GameObject ShowDiscoonectBorderGO;

	/// <summary>
	/// Gates the whole connection block of Update; set on exit, end, quit, pause and the 12 s
	/// timeout, and cleared only in OpponendNotFound.
	/// </summary>
	bool NoMoreUpdate;


	public GameObject Player1GoldCoinsGO;
	public GameObject Player2GoldCoinsGO;
	public GameObject BigGOldGO;


	/// <summary>
	/// Set by Update once state packets are flowing; a quit or pause while it is true costs the
	/// entry fee.
	/// </summary>
	public bool WasPlaying;

	public bool GameStartedBool;


	/// <summary>
	/// First handshake message: the local player's name as UTF-8, sent reliably to everyone in the
	/// room.
	/// </summary>
	public void SendNameFirst()
	{


		string Name = Social.Active.localUser.userName;

		byte[] NameBytes = Encoding.UTF8.GetBytes(Name);

		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, NameBytes);



	}
	/// <summary>
	/// Call before matchmaking so that the search timer and the handshake both start from zero.
	/// </summary>
	public void BeginnSearching()
	{
		StartTimer = 0;
		SendNotToMuch = 0;

		MultiplayerController.Instance.StartMatchMaking();




			}

	void Start()
	{

		// -10 marks that no opponent state has been received; Update waits for this value to
		// change before it starts the match.
		MultiplayerController.Instance.SkinsInt = -10;



	
   
	}

	public void ExitGame()
	{
		// Set before leaving, so Update stops sending and stops checking timers from then on.
		NoMoreUpdate = true;

		PlayGamesPlatform.Instance.RealTime.LeaveRoom ();         


	}


	/// <summary>
	/// Returns the shared MultiplayerController state to its pre-match values, including the -10
	/// skin marker, and rewinds the handshake to the name step.
	/// </summary>
	public void MultiPlayerReset ()
	{


		MultiplayerController.Instance.DoneBool = false;
		MultiplayerController.Instance.StatusString = "";
		MultiplayerController.Instance.ConnectedBool = false;
		MultiplayerController.Instance.ContryCode = "";

		MultiplayerController.Instance.SendingCounter = 0;
		MultiplayerController.Instance.GetCurrentScore = 0;
		MultiplayerController.Instance.Player2Level = 0;
		MultiplayerController.Instance.Player2Name = "";
		MultiplayerController.Instance.MultiplierCounter = 0;
		MultiplayerController.Instance.Multiplier = 0;



		MultiplayerController.Instance.TotalHits = 0;
		MultiplayerController.Instance.TotalShoots = 0;
		MultiplayerController.Instance.Target123 = 0;
		MultiplayerController.Instance.Avatar_URL = "";



		// InPlayer
		MultiplayerController.Instance.CharacterInt = 0;
		MultiplayerController.Instance.ClothInt = 0;
		MultiplayerController.Instance.GlassesInt = 0;
		MultiplayerController.Instance.HairInt = 0;
		MultiplayerController.Instance.HairColor = 0;
		MultiplayerController.Instance.BallInt = 0;
		MultiplayerController.Instance.TattooInt = 0;
		MultiplayerController.Instance.SkinsInt = -10;


		MultiplayerController.Instance.RematchInt = 0;

		SendNotToMuch = 0;
	}
	/// <summary>
	/// Clears only the score fields, both local and shared, and keeps the opponent's look and name.
	/// </summary>
	public void RematchReset()
	{


	
		MultiplayerController.Instance.SendingCounter = 0;
		MultiplayerController.Instance.GetCurrentScore = 0;
		MultiplayerController.Instance.MultiplierCounter = 0;
		MultiplayerController.Instance.Multiplier = 0;
		MultiplayerController.Instance.TotalHits = 0;
		MultiplayerController.Instance.TotalShoots = 0;
		MultiplayerController.Instance.Target123 = 0;
	

		GetComponent<MultiPlayer_Opponent> ().ResetOpponent2 ();



		Target123 = 0;
		TotalShoots = 0;
		TotalHits = 0;
		Multiplier = 0;
		MultiplierCounter = 0;
       
		// Stage 4 makes Update skip the name, URL and country-code steps and send state packets
		// straight away.
		SendNotToMuch = 4;

		MultiplayerController.Instance.SendingCounter = 3;




	}

	/// <summary>
	/// Abandons a search or a failed match: it clears the shared and opponent state, leaves the
	/// room and puts the UI back on the mode screen with updates running again.
	/// </summary>
	public void OpponendNotFound()
	{

		MultiPlayerReset();

		GetComponent<MultiPlayer_Opponent> ().ResetOpponent2 ();

		PlayGamesPlatform.Instance.RealTime.LeaveRoom ();         





		MultiPlayerReset ();


		MultiplayerController.Instance.SkinsInt = -10;




		StartTimer = 0;




		FaundTextGO.SetActive (false);

		FoundEnemyBool = false;


		StartGameOnce2 = false;
  
		BackBtnGO.SetActive (true);


		ConnectionLostOnce = false;


		SearchingWorldGO.SetActive (false);
		MultiplayerGameModesGO.SetActive (true);
		NoMoreUpdate = false;


		WasPlaying = false;


		SendNotToMuch = 0;

		DisconnectOppponent.SetActive (false);
		


	}


	/// <summary>
	/// Sends the counter as all four BitConverter bytes, while SendMessage keeps only the first
	/// byte of its small values.
	/// </summary>
	public void SendCounterToOtherPlayer(int CounterInt)
	{

		byte[] CounterBytes = BitConverter.GetBytes(CounterInt);

		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, CounterBytes);


	}

	/// <summary>
	/// Second handshake message: the player's avatar image URL as UTF-8.
	/// </summary>
	public void SendUrlSecond()
	{ 

		
		string UrlString = PlayGamesPlatform.Instance.GetUserImageUrl ();

		byte[] UrlStringBytes = Encoding.UTF8.GetBytes(UrlString);

		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, UrlStringBytes);



	}
	/// <summary>
	/// Third handshake message: the country code read from the flag object's CountryDetection1.
	/// </summary>
	public void SendContryCode()
	{ 
		
		
		String ContryCode = MyFlagGO.GetComponent<CountryDetection1>().countryCode;

		byte[] ContryCodeBytes = Encoding.UTF8.GetBytes(ContryCode);

		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, ContryCodeBytes);

	}


	/// <summary>
	/// Packs 24 bytes in this order: eight one-byte look values (character, cloth, glasses, hair,
	/// hair colour, ball, tattoo, skin), then score, shots and hits as full four-byte ints, then
	/// one byte each for multiplier, multiplier counter, level and rematch vote.
	/// </summary>
	public void SendMessage()
	{


		if (!SpecialPlayerBool) {

			// My InPlayer
			byte[] CharacterBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("YourPlayer"));

			byte[] ClothBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("Cloth"));

			byte[] GlassBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("Glass"));

			byte[] HairBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("HairStyle"));

			byte[] HairColorBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("HairColor"));

			byte[] BallBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("YourCurrentBall"));

			byte[] TattooBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("Tattoos"));
 
			byte[] SkinBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("Skins"));


			// My Score
			byte[] TargetBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().NewScoreInt);
			byte[] TotalShootsBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().TotalShootsStarted);
			byte[] TotalHitsBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().TotalShootsHitted);
			byte[] MultiMultiPlayerBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().MultiPlayer);
			byte[] MultiMultiCounterBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().MultiplierCounter);


			// My Level
			byte[] MyLevelBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("MyLevel"));


			// Rematch
			byte[] RematchBytes = System.BitConverter.GetBytes (RematchInt);



			// ALL STACKED TOGETHER





			List<byte> VarsList = new List<byte> ();

			// Only byte 0 of each value is kept. BitConverter follows the device byte order, and
			// on little-endian devices byte 0 is the low byte, so a value of 300 arrives as 44.
			VarsList.Add (CharacterBytes [0]);
			VarsList.Add (ClothBytes [0]);
			VarsList.Add (GlassBytes [0]);
			VarsList.Add (HairBytes [0]);
			VarsList.Add (HairColorBytes [0]);
			VarsList.Add (BallBytes [0]);
			VarsList.Add (TattooBytes [0]);
			VarsList.Add (SkinBytes [0]);
			// Score, shots and hits keep all four bytes, so values above 255 survive.
			VarsList.AddRange (TargetBytes);
			VarsList.AddRange (TotalShootsBytes);
			VarsList.AddRange (TotalHitsBytes);
			VarsList.Add (MultiMultiPlayerBytes [0]);
			VarsList.Add (MultiMultiCounterBytes [0]);
			VarsList.Add (MyLevelBytes [0]);
			VarsList.Add (RematchBytes [0]);



			byte[] MessageBytes = VarsList.ToArray ();

			PlayGamesPlatform.Instance.RealTime.SendMessageToAll (true, MessageBytes);



		
		} 
		else {

			// PlayerID
			byte[] CharacterBytes = System.BitConverter.GetBytes (0);

			// Cloth
			byte[] ClothBytes = System.BitConverter.GetBytes (ClothIntSpecial);


			// Clases
			byte[] GlassBytes = System.BitConverter.GetBytes (GlassesIntSpecial);

			// Hair
			byte[] HairBytes = System.BitConverter.GetBytes (HairIntSpecial);

			// HairColor
			byte[] HairColorBytes = System.BitConverter.GetBytes (HairColorIntSpecial);

			// Ball
			byte[] BallBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("YourCurrentBall"));

			// Tattooos 
			byte[] TattooBytes = System.BitConverter.GetBytes (0);
			// skin
			byte[] SkinBytes = System.BitConverter.GetBytes (SkinIntSpecial);


			// My Score
			byte[] TargetBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().NewScoreInt);
			byte[] TotalShootsBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().TotalShootsStarted);
			byte[] TotalHitsBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().TotalShootsHitted);
			byte[] MultiMultiPlayerBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().MultiPlayer);
			byte[] MultiMultiCounterBytes = System.BitConverter.GetBytes (GameLogicGO.GetComponent<StartScript> ().MultiplierCounter);


			// My Level
			byte[] MyLevelBytes = System.BitConverter.GetBytes (ObscuredPrefs.GetInt ("MyLevel"));


			// Rematch
			byte[] RematchBytes = System.BitConverter.GetBytes (RematchInt);



			// ALL STACKED TOGETHER



			List<byte> VarsList = new List<byte> ();

			// Same order and widths as the other branch; only the sources differ, and the ball
			// still comes from the saved prefs.
			VarsList.Add (CharacterBytes [0]);
			VarsList.Add (ClothBytes [0]);
			VarsList.Add (GlassBytes [0]);
			VarsList.Add (HairBytes [0]);
			VarsList.Add (HairColorBytes [0]);
			VarsList.Add (BallBytes [0]);
			VarsList.Add (TattooBytes [0]);
			VarsList.Add (SkinBytes [0]);
			VarsList.AddRange (TargetBytes);
			VarsList.AddRange (TotalShootsBytes);
			VarsList.AddRange (TotalHitsBytes);
			VarsList.Add (MultiMultiPlayerBytes [0]);
			VarsList.Add (MultiMultiCounterBytes [0]);
			VarsList.Add (MyLevelBytes [0]);
			VarsList.Add (RematchBytes [0]);



			byte[] MessageBytes = VarsList.ToArray ();

			PlayGamesPlatform.Instance.RealTime.SendMessageToAll (true, MessageBytes);

		
		}


	}








	/// <summary>
	/// Hides the ad banner and starts the delayed scene switch; Update calls this once, when the
	/// opponent's state has arrived.
	/// </summary>
	public void Start_MultiPlayer_Game ()
	{

		AdsGO.GetComponent<CommercialOn> ().HideBanner ();




		StartCoroutine (StartDelay ());




	}


	IEnumerator StartDelay()
	{

		// After the wait it swaps the start screens for the game, switches the music, starts the
		// opening animation and writes the opponent's name on the scoreboard.
		yield return new WaitForSeconds (3- StartDelayF);

		StartScreenGO.SetActive (false);
		StartLoadingScreenGO.SetActive (false);
		if (BGSound) {
			BGSound.SetActive (true);
		}
	

		if (Musicloopsound) {
			Musicloopsound.SetActive (false);
		}
	

		GameLogicGO.GetComponent<StartMultiPlayerGame> ().StartFirstAnimation ();


		Player2ScoreBoardText.text = Player2Name;




	}


	public void EndGame()
	{
		
		NoMoreUpdate = true;

		PlayGamesPlatform.Instance.RealTime.LeaveRoom ();         




	}




	/// <summary>
	/// Quitting while WasPlaying deducts the stored entry fee with no lower limit, so 30 gold and a
	/// 50 fee leave -20; it then freezes time and shows the disconnect border.
	/// </summary>
	void OnApplicationQuit()
	{

		if (WasPlaying) {
			int GoldInt = ObscuredPrefs.GetInt ("Gold");

			int EntyFeeint = ObscuredPrefs.GetInt ("EntyFee");

			GoldInt -= EntyFeeint;
			ObscuredPrefs.SetInt ("Gold", GoldInt);


			WasPlaying = false;

			Time.timeScale = 0;

			ShowDiscoonectBorderGO.SetActive (true);


			NoMoreUpdate = true;


		}
	}




	/// <summary>
	/// Unity calls this on both pause and resume, and pauseStatus is not read. WasPlaying is
	/// cleared on the first call, so the fee is taken once; for example, 120 gold with a 50 fee
	/// becomes 70.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{

		if (WasPlaying) {


			int GoldInt = ObscuredPrefs.GetInt ("Gold");

			int EntyFeeint = ObscuredPrefs.GetInt ("EntyFee");

			GoldInt -= EntyFeeint;
			ObscuredPrefs.SetInt ("Gold", GoldInt);


			WasPlaying = false;

			MultiplayerController.Instance.IDisconnectedBool = false;


			Time.timeScale = 0;




			NoMoreUpdate = true;

			GameStartedBool = false;



		}
	}

	/// <summary>
	/// Searching stuff
	/// </summary>
	public GameObject FindSoundGO;
	public GameObject FaundTextGO;



	/// <summary>
	/// Set when the first handshake message goes out; while the match has not started, it arms the
	/// 12 s opponent timeout.
	/// </summary>
	bool FoundEnemyBool;
	/// <summary>
	/// Accumulates only while an opponent is found and the match has not started; it is reset only
	/// when the timeout fires.
	/// </summary>
	float EnemyFloaTimer;

	public GameObject DisconnectOppponent;
	/// <summary>
	/// Lets the 12 s timeout fire only once; OpponendNotFound clears it.
	/// </summary>
	public bool ConnectionLostOnce;


	void Update () {





		// If an opponent was found but the match has not started within 12 s, this is treated as a
		// lost connection: updates stop and the disconnect panel is shown.
		if (FoundEnemyBool) {




			if (!StartGameOnce2){
			




				if (!ConnectionLostOnce) {
					EnemyFloaTimer += Time.deltaTime;


					if (EnemyFloaTimer > 12) {
						ConnectionLostOnce = true;
						EnemyFloaTimer = 0;

						FoundEnemyBool = false;

						NoMoreUpdate = true;

						DisconnectOppponent.SetActive (true);


						MultiplayerController.Instance.ConnectedBool = false;
					}



				}
			

			}
		}



		if (!NoMoreUpdate) {




			// Only CHECK FOR TIME OUT PLAYER ONE

			// Only for Searching

			if (!MultiplayerController.Instance.ConnectedBool) {


				if (!StartGameOnce2) {
					

					StartTimer += Time.deltaTime;

					if (StartTimer > 30) {
					
						// The prompt appears only while the back button is visible, which is
						// during the search, before stage 0 hides the button.
						if (BackBtnGO.activeSelf) {
							ShowAskSearhMore.SetActive (true);
						}

						StartTimer = 0;
					}
				}
			
			}






			if (MultiplayerController.Instance.ConnectedBool) {




               
				UpdateTimer += Time.deltaTime;



				// With syncedF at 0 this fires every 1.5 s, and each firing advances the handshake
				// by at most one step.
				if (UpdateTimer > (1.5f - syncedF)) {



					UpdateTimer = 0;

					FoundEnemyBool = true;




					// From stage 4 on, every tick sends the state packet and passes the opponent's
					// latest scores to MultiPlayer_Opponent. This runs before the start check, so
					// it also happens while still waiting for the opponent's state.
					if (SendNotToMuch >= 4) {
						SendMessage ();
						Target123 = MultiplayerController.Instance.Target123;
						TotalShoots = MultiplayerController.Instance.TotalShoots;
						TotalHits = MultiplayerController.Instance.TotalHits;
						Multiplier = MultiplayerController.Instance.Multiplier;
						MultiplierCounter = MultiplayerController.Instance.MultiplierCounter;
						GetComponent<MultiPlayer_Opponent> ().UpdateScore (Target123, TotalShoots, TotalHits, Multiplier, MultiplierCounter);

						WasPlaying = true;
					}


					// send the message and get the message, set the message to The other guy







					// Begginn Of the Game


					if (MultiplayerController.Instance.ConnectedBool) {






						if (!StartGameOnce2) {



							// Stage 3 sends the state packet and moves to 4; until the opponent's
							// state is in, later ticks send it again.
							if (!StartGameOnce2 && SendNotToMuch >= 3) {

								SendMessage ();
								SendNotToMuch += 1;



								SkinsInt = MultiplayerController.Instance.SkinsInt;
								// Once SkinsInt is no longer -10, SendNotToMuch ends at 5 and the
								// opponent's look, scores, name, level and country are copied in
								// to build the opponent.
								if (SkinsInt != -10) {


									SendNotToMuch += 1;



									Player1GoldCoinsGO.SetActive (true);
									Player2GoldCoinsGO.SetActive (true);
									BigGOldGO.SetActive (true);


									CharacterInt = MultiplayerController.Instance.CharacterInt;
									ClothInt = MultiplayerController.Instance.ClothInt;
									GlassesInt = MultiplayerController.Instance.GlassesInt;
									HairInt = MultiplayerController.Instance.HairInt;
									HairColor = MultiplayerController.Instance.HairColor;
									BallInt = MultiplayerController.Instance.BallInt;
									TattooInt = MultiplayerController.Instance.TattooInt;
									Avatar_URL = MultiplayerController.Instance.Avatar_URL;


									Target123 = MultiplayerController.Instance.Target123;
									TotalShoots = MultiplayerController.Instance.TotalShoots;
									TotalHits = MultiplayerController.Instance.TotalHits;
									Multiplier = MultiplayerController.Instance.Multiplier;
									MultiplierCounter = MultiplayerController.Instance.MultiplierCounter;

									Player2Name = MultiplayerController.Instance.Player2Name;
									Player2Level = MultiplayerController.Instance.Player2Level;


									ContryCode = MultiplayerController.Instance.ContryCode;




									Start_MultiPlayer_Game ();



									BackBtnGO.SetActive (false);

									ShowAskSearhMore.SetActive (false);

									ShowAskSearhMore.SetActive (false);




									// Ensures the start runs once; later ticks skip this block and
									// only exchange state.
									StartGameOnce2 = true;

									syncedF = 1;
										
								
									// The looping sound clone is found by name and removed if it
									// exists.
									LoopSoundGO = GameObject.Find ("LoopSound(Clone)");

									if (LoopSoundGO) {
										Destroy (LoopSoundGO);
									}





									GetComponent<MultiPlayer_Opponent> ().CreateOpponent (SkinsInt, TattooInt, ClothInt, HairInt, HairColor, GlassesInt, CharacterInt, BallInt, Avatar_URL, Player2Level, Player2Name, ContryCode);





								}
 






							}


							// Cleared on every tick until the match starts.
							MultiplayerController.Instance.DoneBool = false;

						}




						// Stages are checked from 2 down to 0, so an increment made in one check
						// is not seen by a later check in the same tick; name, URL and country
						// code therefore go out one tick apart.
						if (SendNotToMuch == 2) {
						
							SendContryCode ();
							SendNotToMuch++;
						}



						// This is at the Beginn Only

						if (SendNotToMuch == 1) {
							//Send URL To Other Player
							SendUrlSecond ();
							SendNotToMuch += 1;

						}

						// Stage 0 is the moment an opponent is first seen: it sends the name,
						// hides the back button, plays the found sound, shows the found text and
						// arms the 12 s timeout.
						if (SendNotToMuch == 0) {

							//Send NAME to other Player
							SendNotToMuch += 1;

							SendNameFirst ();

							BackBtnGO.SetActive (false);


							FindSoundGO.GetComponent<PlaySingleSound> ().PlaySound ();

							FaundTextGO.SetActive (true);


							ShowAskSearhMore.SetActive (false);
							StartTimer = 0;




							FoundEnemyBool = true;



						}

					}

				}

				// Shoot Rematch In the Commercial Center
				if (MultiplayerController.Instance.RematchInt == 1 && RematchInt == 1) {

					// Checked on every connected frame, not only on ticks; the shared and the
					// local RematchInt must both be 1.
					GetComponent<MultiPlayer_Start> ().StartRematch ();


				}




			}
		}





	}
}
