/*
 * Plays Level1 and the tutorial as a player does and checks scores, timers, boards and saved
 * prefs. Play saves the mode, loads the level, presses the start button and waits out the
 * 3.5-second countdown. Straight, Hit and Wide are swipes on a 720-wide screen that each wait 4
 * seconds for the ball to land and the next target to come up; NoThanks declines the end offer and
 * waits 5 seconds for the board. Prefs written by one step, such as the stage or gold, are read
 * back after later loads, so the order of steps inside each test matters.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Level1Tests : World
{
	static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static bool Active(string name) { return GameObject.Find(name) != null; }

	// Level1 in a mode, after the countdown the start button starts.
	static StartScript Play(int mode)
	{
		ObscuredPrefs.SetInt("GameMode", mode);
		Engine.LoadScene("Level1");
		Program.Press("StartScene", "StartGame", null);
		Engine.Run(3.5f);
		return Object.FindObjectOfType<StartScript>();
	}

	/// <summary>
	/// A vertical swipe up the middle of the screen, from x 360, which hits the first target
	/// straight ahead.
	/// </summary>
	static void Straight() { Program.Swipe(360, 100, 360, 900, false); Engine.Run(4); }

	// A swipe toward the current target (the camera looks along -z, so screen right is world -x).
	static void Hit(StartScript game)
	{
		Vector3 d = game.TargetGO.transform.position - game.BallGO.transform.position;
		// The end point leans by the target's sideways offset per unit of depth: with d = (−1.7,
		// 0, −17), d.x / d.z = 0.1 and the swipe ends at x = 360 + 90 = 450.
		Program.Swipe(360, 100, 360 + 900 * d.x / d.z, 900, false);
		Engine.Run(4);
	}
	/// <summary>
	/// Ends far to the right and low, so the ball misses.
	/// </summary>
	static void Wide() { Program.Swipe(360, 100, 700, 700, false); Engine.Run(4); }

	// The no-thanks button of the ask border that holds the match's end the first time.
	static void NoThanks(string answer) { Program.Press("GameLogic", answer, null); Engine.Run(5); }

	[Fact]
	public void TutorialEndsAfterTheThirdHit()
	{
		Engine.LoadScene("Tutorial");
		Program.Press("TutorialPages", "StartIt", null);
		// The tutorial's pictures change on their own: Picture1 after 3.1 s, and back to Picture0,
		// without Picture2, by 9.1 s.
		Assert.True(Active("Picture0"));
		Engine.Run(3.1f);
		Assert.True(Active("Picture1"));
		Engine.Run(6);
		Assert.True(Active("Picture0") && !Active("Picture2"));

		TutorialScript hints = Object.FindObjectOfType<TutorialScript>();
		AudioSource voice = hints.GetComponent<AudioSource>();
		// Each "YEH" press with 0.8 counts as a hit; the first hides the hand and plays the yes
		// sound, the second plays the you-got-it sound, and the third saves TutorialDone and
		// returns to the menu.
		Program.Press("GameLogic", "YEH", "0.8");
		Engine.Run(4);
		Assert.True(!Active("Hand0") && Active("Interaction2") && voice.lastPlayed == hints.YesSound);
		Program.Press("GameLogic", "YEH", "0.8");
		Engine.Run(4);
		Assert.True(Active("Interaction3") && voice.lastPlayed == hints.YouGotItSound);
		Program.Press("GameLogic", "YEH", "0.8");
		Engine.Run(4);
		Assert.Equal(1, ObscuredPrefs.GetInt("TutorialDone"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StraightSwipeScoresAndWideOneMisses()
	{
		StartScript game = Play(3);
		// Mode 3 shows 5500 as its stage score before any shot.
		Assert.Equal("5500", Shown("StageScoreText"));
		Vector3 first = game.TargetGO.transform.position;
		Straight();
		Assert.Equal("50", Shown("ScoreText")); // the first target stands 17 away: 50 at x1
		Assert.Contains(Object.FindObjectsOfType<PaperAnimation>(), p => p.SecondGO.GetComponent<Animator>().enabled); // the hit's paper started the second
		Assert.NotEqual(first, game.TargetGO.transform.position);
		Wide();
		Assert.Equal("50", Shown("ScoreText"));
		Assert.Equal("9", Shown("TimerText")); // a miss costs a ball
		game.ExtraScoreFunc();
		Engine.Run(1);
		Assert.Equal("125", Shown("ScoreText")); // the bonus popup's 75 counts
		game.ReCalcLocationTargets(); // after a hit took its station out of the lists
		Assert.Equal(game.SpawnPoints[4].transform.position, game.TargetCubesGO.transform.position);
	}

	[Fact]
	public void TimeAttackFreezesOnAStreakAndTheBoardPays()
	{
		StartScript game = Play(1);
		// Five hits in a row freeze the clock: the ice panel shows and the timer does not move
		// over the next 2 seconds.
		for (int i = 0; i < 5; i++) Hit(game);
		Assert.True(Active("IceTimeUI"));
		float frozen = game.Timer;
		Engine.Run(2);
		Assert.Equal(frozen, game.Timer);
		// Seventy seconds is enough for the frozen spell to end and the clock to run out to the
		// end offer.
		Engine.Run(70);
		NoThanks("DontGotExtraTime");
		Assert.Equal("375", Shown("ExperienceText")); // 5 hits of 5 shots: 5 x 75 x 100%
		// Gold is the score divided by 200 with the remainder dropped, so 1000 would give 5 and
		// 399 would give 1.
		Assert.Equal((game.ScoreInt / 200).ToString(), Shown("GoldText"));
		Assert.Equal(game.ScoreInt, ObscuredPrefs.GetInt("HighscoreTimeAttack"));
		Assert.Equal(game.ScoreInt / 200, ObscuredPrefs.GetInt("Gold"));
	}

	[Fact]
	public void WheelChallengeAddsTimeAndMovesTheWheelsEveryThirdHit()
	{
		StartScript game = Play(8);
		// Removing a wheel leaves fewer wheels than signs; the wheel swap must still cycle through
		// the ones left.
		Object.FindObjectOfType<RandomPositions>().WheelGroup.RemoveAt(2); // fewer wheels than signs
		Hit(game);
		Hit(game);
		float before = game.Timer;
		// The third hit adds time and moves the wheels from Wheel0 to Wheel1; three more hits move
		// them back.
		Hit(game);
		Assert.True(game.Timer > before);
		Assert.True(Active("Wheel1") && !Active("Wheel0"));
		for (int i = 0; i < 3; i++) Hit(game);
		Assert.True(Active("Wheel0") && !Active("Wheel1"));
	}

	[Fact]
	public void BallModeGivesExtraBallsAndWindFromMultiplierTen()
	{
		StartScript game = Play(3);
		for (int i = 0; i < 5; i++) Hit(game);
		// TimerText shows the ball count in this mode, so the streak has added balls beyond the
		// start.
		Assert.Equal("11", Shown("TimerText"));
		// These values leave the next hit one step below x10, the multiplier at which wind turns
		// on.
		game.MultiPlayer = 9;
		game.MultiplierCounter = 5;
		Hit(game);
		Assert.Equal("x10", Shown("MultiplierText"));
		Assert.True(Active("Wind") && Active("WindUI"));
	}

	[Fact]
	public void RewardedVideoGivesBackABallAfterTheLastMiss()
	{
		// Mode 4 offers an extra ball at the first ball's miss instead of showing the board.
		Play(4);
		Wide();
		Assert.True(Active("AskExtraBall") && !Active("WinBoard"));
		Program.Press("ADS", "ShowRewardVideoADS", null);
		Engine.Run(1);
		Assert.False(Active("AskExtraBall"));
		Straight();
		// The second last miss gets no offer, and the board ends the match with the hit's 50,
		// saved as the Expert high score.
		Wide();
		Engine.Run(5);
		Assert.Equal("50", Shown("TotalPoints"));
		Assert.Equal(50, ObscuredPrefs.GetInt("HighscoreExpert"));
	}

	[Fact]
	public void ClockRunsOutToTheOfferAndNoThanksEndsTheMatch()
	{
		// Sixty-one seconds pass the time-attack clock, which brings the extra-time offer before
		// the board.
		Play(1);
		Engine.Run(61);
		Assert.True(Active("AskExtraTime") && !Active("WinBoard"));
		NoThanks("DontGotExtraTime");
		Assert.False(Active("AskExtraTime"));
		Assert.Equal("0", Shown("TotalPoints"));
		Assert.Equal("0", Shown("Percentage")); // no shots: 0 percent
		Straight();
		Assert.Equal("0", Shown("ScoreText")); // no shots after the board
	}

	[Fact]
	public void TargetStageIsPassedWithGoldThenRetried()
	{
		ObscuredPrefs.SetInt("TargetScoreStage", 9);
		ObscuredPrefs.SetInt("TargetSafedScore", 16400); // stage 9 needs 202.5 x 9 x 9 = 16402.5
		Play(2);
		Assert.Equal("1250", Shown("IntroNextText"));
		Assert.Equal("16400", Shown("ScoreText"));
		Wide();
		Straight();
		// Twenty-five seconds, then declining the offer, end stage 9; 16400 plus the hit's 50
		// passes the 16402.5 it needs.
		Engine.Run(25);
		NoThanks("DontGotExtraTime");
		Assert.Equal("NEXT", Shown("RetryNextText"));
		Assert.Equal(41, ObscuredPrefs.GetInt("Experience")); // 1 hit of 2 shots: (50 x 50% + 16450 / 10) / 100
		// Passing stage 9 pays 10 gold, and the saved stage moves on to 10.
		Assert.Equal("10", Shown("BannerGoldText"));
		Assert.Equal("0", Shown("GoldAnimationText")); // its clip's AddGold shows OldGoldTotal + GoldToAdd
		Assert.Equal(10, ObscuredPrefs.GetInt("Gold"));
		Assert.Equal(10, ObscuredPrefs.GetInt("TargetScoreStage"));

		Program.Press("TargetScoreEndBanner", "LoadLevelFunc", "Level1");
		Engine.Run(4); // no start banner now: the countdown starts by itself
		Assert.True(Object.FindObjectOfType<StartScript>().StartBool);
		Assert.Equal(0, ObscuredPrefs.GetInt("NoStartBanner"));
		Assert.True(Active("Gym")); // stages 10 to 29 play in the gym
		// Without a shot, 16450 falls short of stage 10's 202.5 × 10 × 10 = 20250, so the banner
		// offers RETRY.
		Engine.Run(28);
		NoThanks("DontGotExtraTime");
		Assert.Equal("RETRY", Shown("RetryNextText"));
		Assert.Equal("16450", Shown("BannerScoreText"));
		// Resetting target mode puts the saved stage back to 0.
		Program.Press("ResetBanner", "Reset_Target_Mode", null);
		Assert.Equal(0, ObscuredPrefs.GetInt("TargetScoreStage"));
	}

	[Fact]
	public void StageSixtyPlaysAtNightInTheRain()
	{
		ObscuredPrefs.SetInt("TargetScoreStage", 40);
		ObscuredPrefs.SetInt("GameMode", 2);
		Engine.LoadScene("Level1");
		Assert.True(Active("Bathroom")); // stages 40 to 49 play in the bathroom, as 80 and up do
		ObscuredPrefs.SetInt("TargetScoreStage", 60);
		Engine.LoadScene("Level1");
		// Two frames let the venue's weather and lights be applied after the load.
		Frames(2);
		// Stage 60 brings rain, the sunset lights instead of daylight, and a sky texture on the
		// venue's sky material.
		Assert.True(Active("Rain") && Active("SunsetLight0") && !Active("DayLight0"));
		Assert.NotNull(Object.FindObjectOfType<LocationScript>().SkyMaterial.mainTexture);
	}

	[Fact]
	public void LeavingSavesTheHighScore()
	{
		Play(3);
		Straight();
		// Leaving mid-match saves the 50 scored as mode 3's Arcade high score before going to the
		// menu.
		Program.Press("IngameGoOut", "GoOutIngame", null);
		Frames(2);
		Assert.Equal(50, ObscuredPrefs.GetInt("HighscoreArcade"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BoardLeadsToTheMultiplayerSelection()
	{
		Play(4);
		Straight();
		Wide();
		// Declining the extra ball after the only ball's miss shows the board with the hit's 50.
		NoThanks("DontGotExtraBall");
		Assert.Equal("50", Shown("TotalPoints"));
		Program.Press("WinBoard", "LoadLevelFunc", "MultiPlayerSelection");
		Frames(2);
		// Going to the multiplayer selection from the board saves mode 100 first.
		Assert.Equal(100, ObscuredPrefs.GetInt("GameMode"));
		Assert.Equal("MultiPlayerSelection", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTheClockAndTheShots()
	{
		StartScript game = Play(1);
		// While the options are open, the timer holds and a straight swipe scores nothing; closing
		// them lets the next swipe score 50.
		Program.Press("Options", "StartOption", null);
		float t = game.Timer;
		Straight();
		Assert.Equal(t, game.Timer);
		Assert.Equal("0", Shown("ScoreText"));
		Program.Press("Options", "EndOption", null);
		Straight();
		Assert.Equal("50", Shown("ScoreText"));
		// The FPS button toggles the texture limit: the first press sets it to 1, the second back
		// to 0 with "HIGH QUALITY" shown.
		Program.Press("Options", "FPS", null);
		Assert.Equal(1, QualitySettings.masterTextureLimit);
		Program.Press("Options", "FPS", null);
		Assert.Equal("HIGH QUALITY", Shown("FPSText"));
		Assert.Equal(0, QualitySettings.masterTextureLimit);
	}
}
