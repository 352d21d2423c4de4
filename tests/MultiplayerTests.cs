/*
 * Plays Level2 in mode 100 against the mirrored participant and checks the lobby, the opponent's
 * data, the board's gold and a rematch, then the room listener's log. Level2 sets who signs in
 * through PLAY_GAMES_USER, saves the mode and gold, loads the level and returns its StartScript;
 * Match starts the quick match at fee 5 and runs through the countdown. The constructor leaves any
 * room first, because the room controller persists between tests, and Dispose restores the
 * environment values read when the test object was built.
 */
using System;
using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The multiplayer match (Level2) against the Play Games stand-in's mirrored participant, and the logging listener.
public class MultiplayerTests : World
{
	/// <summary>
	/// Read at construction, before Level2 overwrites PLAY_GAMES_USER, so Dispose can put the
	/// earlier values back.
	/// </summary>
	readonly string user = Environment.GetEnvironmentVariable("PLAY_GAMES_USER"), image = Environment.GetEnvironmentVariable("PLAY_GAMES_IMAGE");

	// The room's controller is a singleton that outlives a world: start each test with it left.
	public MultiplayerTests() { MultiplayerController.Instance.OnLeftRoom(); }

	public override void Dispose() { Environment.SetEnvironmentVariable("PLAY_GAMES_USER", user); Environment.SetEnvironmentVariable("PLAY_GAMES_IMAGE", image); }

	static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static bool Active(string name) { return GameObject.Find(name) != null; }

	// Level2 in the multiplayer mode for a player (null: nobody signs in) with gold.
	static StartScript Level2(string player, int gold)
	{
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", player);
		ObscuredPrefs.SetInt("GameMode", 100);
		ObscuredPrefs.SetInt("Gold", gold);
		Engine.LoadScene("Level2");
		Frames(2);
		return UnityEngine.Object.FindObjectOfType<StartScript>();
	}

	// The quick match at the first fee (5), through the countdown.
	static StartScript Match()
	{
		StartScript game = Level2("Alice", 300);
		Program.Press("MultiplayerGameModes", "StartMultiPlayer", "5");
		Engine.Run(16);
		return game;
	}

	// A swipe toward the current target (screen right is world -x).
	static void Hit(StartScript game)
	{
		Vector3 d = game.TargetGO.transform.position - game.BallGO.transform.position;
		Program.Swipe(360, 100, 360 + 900 * d.x / d.z, 900, false);
		Engine.Run(4);
	}

	[Fact]
	public void QuickMatchBuildsTheOpponentFollowsItsScoreAndTheBoardSettlesTheFee()
	{
		ObscuredPrefs.SetInt("HairStyle", 3);
		ObscuredPrefs.SetInt("Glass", 2);
		ObscuredPrefs.SetInt("Cloth", 4);
		ObscuredPrefs.SetInt("MyLevel", 7);
		string png = Picture();
		StartScript game = Level2("Alice", 300);
		GameObject.Find("MyFlag").GetComponent<CountryDetection1>().countryCode = "DE";
		Program.Swipe(600, 1200, 100, 1200, true); // in the top band: ignored, and the next swipe counts once
		Program.Swipe(600, 640, 100, 640, true);
		// The counted swipe moves the fee panel one step left, to the 50 fee and its Swipe1_2
		// state.
		Assert.Equal(50, ObscuredPrefs.GetInt("EntyFee"));
		Assert.Equal("Swipe1_2", GameObject.Find("ModePanels").GetComponent<Animator>().state);
		Program.Press("MultiplayerGameModes", "StartMultiPlayer", "50");
		// Starting at 50 gold's fee hides the mode panels and shows the search.
		Assert.True(Active("SearchingWorld") && !Active("MultiplayerGameModes"));
		// Eight seconds cover finding the room and receiving the other side's data.
		Engine.Run(8);

		// The other participant sends this player's own name, picture, level, flag and looks.
		Assert.Equal("Alice", Shown("Player2Name"));
		Assert.Equal(4, GameObject.Find("Player2Avatar").GetComponent<Image>().sprite.texture.width);
		Assert.Equal("7", Shown("Player2Level"));
		Assert.Equal("Flags/DE", GameObject.Find("Player2Flag").GetComponent<Image>().sprite.name);
		Assert.True(Active("OpponentHair3") && Active("OpponentGlasses"));
		Assert.Equal("Cloth/Cloth4", GameObject.Find("OpponentMesh").GetComponent<MeshRenderer>().materials[0].mainTexture.name);

		Engine.Run(8);
		// The pot shown is 2 × 50 × 0.9 = 90.
		Assert.Equal("90", Shown("BigGoldText"));
		Assert.True(game.StartBool);
		Hit(game);
		Assert.NotEqual("0", Shown("ScoreText"));
		Assert.Equal(Shown("ScoreText"), Shown("Player2Score"));
		game.TotalShootsStarted = game.TotalShootsHitted = 300; // a long match: counts past 255 arrive whole
		Engine.Run(60);
		// The mirror sends back this player's score, so both totals match and the match is a draw.
		Assert.Equal(Shown("P1TotalPoints"), Shown("P2TotalPoints"));
		Assert.Equal(new[] { "300", "300" }, new[] { Shown("P2TotalShots"), Shown("P2TotalHits") });
		Assert.Equal("50", Shown("WinGoldText"));
		Assert.Equal(300, ObscuredPrefs.GetInt("Gold")); // a draw: the 90% of the fee taken is given back
		File.Delete(png);
	}

	[Theory]
	[InlineData(null, 40, "NotEnoughGold")]
	[InlineData(null, 300, "Relog")]
	public void StartIsRefusedWithoutGoldThenWithoutSignIn(string player, int gold, string notice)
	{
		// With too little gold the start is refused before sign-in is checked; with enough gold
		// and nobody signed in, it asks to sign in again; either way no search starts.
		Level2(player, gold);
		Program.Press("MultiplayerGameModes", "StartMultiPlayer", "50");
		Engine.Run(2);
		Assert.True(Active(notice));
		Assert.True(Active("MultiplayerGameModes") && !Active("SearchingWorld"));
	}

	[Theory]
	[InlineData(200, 100, 390, 1, "90")]
	[InlineData(100, 200, 255, 0, "0")]
	public void BoardPaysAWinAndTakesALoss(int mine, int theirs, int gold, int wins, string won)
	{
		StartScript game = Level2("Alice", 300);
		// The fee is set directly, without a start taking it; a win adds 2 × 50 × 0.9 = 90 to 300,
		// and a loss takes 50 × 0.9 = 45, leaving 255.
		ObscuredPrefs.SetInt("EntyFee", 50);
		game.ScoreInt = mine;
		game.WinBoard_MultiPlayerGO.GetComponent<MultiPlayer_winBoard>().TotalScoreInt_Player2 = theirs;
		game.StartWinboard();
		Engine.Run(2);
		Assert.Equal(won, Shown("WinGoldText"));
		Assert.Equal(gold, ObscuredPrefs.GetInt("Gold"));
		Assert.Equal(wins, ObscuredPrefs.GetInt("MultiPlayerWins"));
	}

	[Fact]
	public void RematchStartsANewRoundInTheSameRoom()
	{
		StartScript game = Match();
		Hit(game);
		// Half a second left ends the round within the 6 seconds that follow.
		game.Timer = 0.5f;
		Engine.Run(6);
		Assert.True(Active("MultiPlayerWinBoard"));
		// With no gold the rematch is refused; with 300 it restarts in the same room, and after
		// the 10-second countdown the clock is fresh and the opponent's score is back to 0.
		ObscuredPrefs.SetInt("Gold", 0);
		Program.Press("MultiPlayer", "RestartGame", null);
		Assert.True(Active("NotEnoughGold"));
		ObscuredPrefs.SetInt("Gold", 300);
		Program.Press("MultiPlayer", "RestartGame", null);
		Engine.Run(10);
		Assert.False(Active("MultiPlayerWinBoard"));
		Assert.True(game.StartBool && game.Timer > 55);
		Assert.Equal("0", Shown("Player2Score"));
		Hit(game);
		Assert.NotEqual("0", Shown("ScoreText"));
		Assert.Equal(Shown("ScoreText"), Shown("Player2Score"));

		// The second board counts this round's shots and hits only.
		Program.Swipe(360, 100, 700, 700, false);
		Engine.Run(4);
		game.Timer = 0.5f;
		Engine.Run(6);
		// One hit out of this round's two shots gives 50 percent.
		Assert.Equal(new[] { "2", "1", "50" }, new[] { Shown("P1TotalShots"), Shown("P1TotalHits"), Shown("P1Percentage") });
	}

	[Fact]
	public void LoggingListenerLogsTheRoomsEvents()
	{
		// Output is captured, and restored in finally even when a call throws, to compare the
		// listener's log lines.
		Join_Create_Rooom room = new Join_Create_Rooom();
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			// Before sign-in the first attempt logs the connection error; after signing in, the
			// second logs progress 50, p_2 joining, progress 100 and the connection, and the
			// message sent to all comes back from p_2.
			room.StartMatchMaking();
			Environment.SetEnvironmentVariable("PLAY_GAMES_USER", "Alice");
			PlayGamesPlatform.Instance.Authenticate(ok => { }, false);
			room.StartMatchMaking();
			PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, new byte[] { 1 });
			PlayGamesPlatform.Instance.RealTime.LeaveRoom();
		}
		finally { Console.SetOut(console); }
		Assert.Equal(new[] { "Uh-oh. Encountered some error connecting to the room.", "Room setup progress: 50", "Player p_2 has joined.", "Room setup progress: 100",
			"We are connected to the room! I would probably start our game now.", "We have received some gameplay messages from participant ID:p_2",
			"Players Left the Room" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
