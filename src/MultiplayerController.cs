/*
 * Listens to Google Play Games real-time multiplayer and stores what the single opponent sends,
 * for other scripts to read through the shared Instance. Sign-in through SignInAndStartMPGame
 * leads to StartMatchMaking, which opens a quick game with exactly one opponent. Incoming messages
 * are told apart only by their order, counted in SendingCounter. OnLeftRoom puts every received
 * value back to its default so the next room counts from zero.
 */
using UnityEngine;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

public class MultiplayerController : RealTimeMultiplayerListener {

	/// <summary>
	/// Both limits set to 1 make every quick game a two-player room.
	/// </summary>
	private const int MinOpponents = 1, MaxOpponents = 1;
	private const int GameVariant = 0;
	//Status MP
	public string StatusString;
	public bool ConnectedBool;
	public bool IDisconnectedBool;

	//Received Data
	public int CharacterInt;
	public int ClothInt;
	public int GlassesInt;
	public int HairInt;
	public int HairColor;
	public int BallInt;
	public int TattooInt;
	public int SkinsInt = -10;
	
	public string Avatar_URL;

	public int Target123;
	public int TotalShoots;
	public int TotalHits;
	public int Multiplier;
	public int MultiplierCounter;
	public string Player2Name;
	public int Player2Level;
	public bool DoneBool;
	public int GetCurrentScore;
	public int SendingCounter;
	public string ContryCode;

	
	public int RematchInt;
	
	public void OnRoomConnected(bool success) {
		
		if (success) {
			ConnectedBool = true;
		}
		else{
			StatusString = "Not Connected";
		}
	}

	public void ShowMPStatus(string message) {
		Debug.Log(message);
	}
	
	//Finds new Player and sends Info
	public void StartMatchMaking(){
		
		PlayGamesPlatform.Instance.RealTime.CreateQuickGame (MinOpponents,
		                                                     MaxOpponents, GameVariant, this);
	}
	


	/// <summary>
	/// SkinsInt returns to -10, the value CreateOpponent treats as no skin change.
	/// </summary>
	public void OnLeftRoom() {
		ShowMPStatus("Players Left the Room");
		StatusString = "Players Left the Room";
		DoneBool = false;
		StatusString = string.Empty;

		ConnectedBool = false;
		
		ContryCode = string.Empty;
		SendingCounter = 0;
		GetCurrentScore = 0;
		//Player2 Level
		Player2Level = 0;
		
		//Player Name
		Player2Name = string.Empty;
		
		//Multiplier
		MultiplierCounter = 0;
		Multiplier = 0;
		//PlayerHits
		TotalHits = 0;
		
		//Player Shots
		TotalShoots = 0;

		
		//Current Score
		Target123 = 0;
		
		Avatar_URL = string.Empty;

		CharacterInt = 0;
		ClothInt = 0;
		GlassesInt = 0;
		HairInt = 0;
		HairColor = 0;
		BallInt = 0;
		TattooInt = 0;
		SkinsInt = -10;
		
		RematchInt = 0;
	}
	
	

	
	/// <summary>
	/// Sets IDisconnectedBool when the local player's id is in the list, as OnPeersDisconnected
	/// does; other ids are ignored.
	/// </summary>
	public void OnPeersConnected(string[] participantIds) {
		foreach (string participantId in participantIds) {
			if (participantId == Social.localUser.id) {
				IDisconnectedBool = true;
			}
		}
	}
	
	public void OnRoomSetupProgress(float percent) {
		StatusString = "Waiting for other Player ...";
	}
	
	public void OnParticipantLeft(GooglePlayGames.BasicApi.Multiplayer.Participant participant) {
	}
	
	public void OnPeersDisconnected(string[] participantIds) {
		
		foreach (string participantId in participantIds) {
			if (participantId == Social.localUser.id) {
				IDisconnectedBool = true;
			}
		}
	}
	
	
	/// <summary>
	/// Message 1 holds the name, 2 the avatar URL and 3 the country code, each read as UTF-8;
	/// message 4 and every later one is a state packet. DoneBool turns true on any message.
	/// </summary>
	public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data) {

		DoneBool = true;
		//Avatar information
		SendingCounter ++;
		// Layout: bytes 0-7 avatar indices; 8-11 score, 12-15 shots and 16-19 hits as Int32 in the
		// machine's byte order; then one byte each for multiplier, multiplier counter, level and
		// rematch flag. Shorter packets are skipped but still counted.
		if (SendingCounter >= 4 && data != null && data.Length >= 24) {


			CharacterInt = data [0];
			ClothInt = data [1];
			// Each avatar byte above its maximum gets a fixed fallback, so cloth 30 becomes 2 and
			// hair colour 20 becomes 6; bytes are never negative, so only the upper bound is
			// checked.
			if (ClothInt > 26) {
				ClothInt = 2;
			}
			GlassesInt = data [2];
			if (GlassesInt > 9) {
				GlassesInt = 1;
			}
			
			HairInt = data [3];
			if (HairInt > 28) {
				HairInt = 1;
			}
			
			HairColor = data [4];
			if (HairColor > 14) {
				HairColor = 6;
			}
			
			BallInt = data [5];
			if (BallInt > 15) {
				BallInt = 0;
			}
			TattooInt = data [6];
			if (TattooInt > 5) {
				TattooInt = 0;
			}
			SkinsInt = data [7];
			if (SkinsInt > 17 || SkinsInt == -10) {
				SkinsInt = 5;
			}
			
			//Current Score
			Target123 = System.BitConverter.ToInt32 (data, 8);
			
			//Shots
			TotalShoots = System.BitConverter.ToInt32 (data, 12);
			
			//HitShots
			TotalHits = System.BitConverter.ToInt32 (data, 16);
			
			//Multiplier
			Multiplier = data [20];
			//MultiplierCounter
			MultiplierCounter = data [21];
			
			//Level
			Player2Level = data [22];
			
			RematchInt = data [23];
		}
		if (SendingCounter == 3) {
			ContryCode = Encoding.UTF8.GetString (data);
		}
		
		if (SendingCounter == 2) {
			Avatar_URL = Encoding.UTF8.GetString (data);
		}
		
		
		if (SendingCounter == 1) {
			Player2Name = Encoding.UTF8.GetString (data);
		}
	}
	
	
	
	
	
	private static MultiplayerController _instance = null;
	
	/// <summary>
	/// Creates the instance on first access; its constructor activates PlayGamesPlatform with debug
	/// logging, so that first read also activates the platform.
	/// </summary>
	public static MultiplayerController Instance {
		get {
			if (_instance == null) {
				_instance = new MultiplayerController();
			}
			
			return _instance;
		}
	}
	
	
	private MultiplayerController(){
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();
	}
	
	/// <summary>
	/// Matchmaking starts only after authentication succeeds; a user already signed in goes
	/// straight to StartMatchMaking.
	/// </summary>
	public void SignInAndStartMPGame() {
		// authenticate user:
		if (!PlayGamesPlatform.Instance.localUser.authenticated) {
			PlayGamesPlatform.Instance.localUser.Authenticate((bool success) => {
				if (success) {
					Debug.Log("We're signed in! Welcome " + PlayGamesPlatform.Instance.localUser.userName);
					// if we signed in successfully, start the game!
					StartMatchMaking();
					StatusString = "Logged In: " + PlayGamesPlatform.Instance.localUser.userName;
				}
				else{
					Debug.Log("Oh... we're not signed in.");
					StatusString = "Not signed in.";
				}
			});
		}
		else {
			Debug.Log("You're already signed in.");
			StatusString = "You're already signed in.";
			StartMatchMaking();
		}
		
	}
	
	public void SignOut() {
		PlayGamesPlatform.Instance.SignOut();
	}
	
	public bool IsAuthenticated(){
		return PlayGamesPlatform.Instance.localUser.authenticated;
	}
	
	public void TrySilentSignIn() {
		if (!PlayGamesPlatform.Instance.localUser.authenticated) {
			PlayGamesPlatform.Instance.Authenticate((bool success) => {
				if (success) {
					Debug.Log("Silently signed in! Welcome " + PlayGamesPlatform.Instance.localUser.userName);
				}
				else{
					Debug.Log("Oh... we're not signed in.");
				}
			}, true); // silent = true
		}
		else{
			Debug.Log("We're already signed in");
		}
	}
}
