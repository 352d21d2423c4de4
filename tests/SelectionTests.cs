/*
 * Drives the ball, player and multiplayer selection scenes by pressing their methods, then checks
 * the labels, prefs and which scene loaded. Enter seeds Gold and Experience before loading a scene
 * so its start-up code reads them. Press repeats a method call and then advances one frame.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : World
{
	static void Enter(int gold, int experience, string scene = "SelectionScene")
	{
		ObscuredPrefs.SetInt("Gold", gold);
		ObscuredPrefs.SetInt("Experience", experience);
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	/// <summary>
	/// However large times is, only a single frame runs, after all the presses.
	/// </summary>
	static void Press(string name, string method, int times = 1)
	{
		for (int i = 0; i < times; i++) Program.Press(name, method, null);
		Engine.Frame();
	}

	[Fact]
	public void LockedBallIsBoughtWithGoldAndOnlyAnOwnedBallStartsTheMatch()
	{
		Enter(5000, 0);
		Press("SelectionBall", "SwipeRight", 3);
		Assert.Equal("3000", Text("Gold_Text"));
		Assert.Equal(1, ObscuredPrefs.GetInt("WindBreaker"));
		// The ball is not owned yet, so starting the match stays in SelectionScene.
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("SelectionScene", Application.loadedLevelName);

		Press("SelectionBall", "BuyCurrentBall");
		// 5000 minus 3000 leaves 2000, which this label shows with a dot separator.
		Assert.Equal("2.000", Text("Gold"));
		Assert.Equal("Accuracy:3", Text("Accuracy_Text"));
		Assert.Equal("ACCURACY: 3%", Text("AccuracyText"));
		Assert.Equal(3, ObscuredPrefs.GetInt("TotalACCURACY"));

		Press("SelectionBall", "SwipeRight");
		Press("SelectionBall", "BuyCurrentBall");
		// The next ball costs more than the remaining 2000, so NotEnoughGold appears and Gold is
		// unchanged.
		Assert.NotNull(GameObject.Find("NotEnoughGold"));
		Assert.Equal(2000, ObscuredPrefs.GetInt("Gold"));
		Press("SelectionBall", "SwipeLeft");
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("Level1", Application.loadedLevelName);
		// The ball bought three swipes from the start is stored as 3.
		Assert.Equal(3, ObscuredPrefs.GetInt("YourCurrentBall"));
	}

	[Fact]
	public void ExperienceUnlocksTheBallsItReaches()
	{
		Enter(0, 40000);
		// At 40000 experience, four swipes reach a ball that is shown as unlocked. The fifth shows
		// a 50000 requirement.
		Press("SelectionBall", "SwipeRight", 4);
		Assert.True(GameObject.Find("BallBorderUI") != null);
		Press("SelectionBall", "SwipeRight");
		Assert.Equal("50000", Text("Experience_Text"));
		Press("SelectionBall", "SwipeLeft");
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void SpecialPlayerIsBoughtWithGoldAndBlocksTheStartUntilThen()
	{
		Enter(48000, 0);
		Press("PlayerSelection", "SwipeLeft");
		Assert.Equal("Ibra", Text("NameText"));
		Press("PlayerSelection", "BuySpecialPlayer");
		// The first special player costs more than 48000, so buying it fails.
		Assert.NotNull(GameObject.Find("NotEnoughGold"));
		Press("PlayerSelection", "SwipeLeft");
		Assert.Equal("ACCURACY: 32%", Text("SpecialPlayerAccuracyText"));
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("SelectionScene", Application.loadedLevelName);

		// The next player is bought: 48000 becomes 3000, so it costs 45000. It is stored as
		// YourPlayer 8.
		Press("PlayerSelection", "BuySpecialPlayer");
		Assert.Null(GameObject.Find("BuyBorder"));
		Assert.Equal("3.000", Text("Gold"));
		Assert.Equal("ACCURACY: 32%", Text("AccuracyText"));
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(8, ObscuredPrefs.GetInt("YourPlayer"));
	}

	[Fact]
	public void MultiplayerSelectionStartsLevel2AndBackReturnsToTheLastMenu()
	{
		Enter(0, 0, "MultiPlayerSelection");
		Press("LoadLevel", "LoadLevelCheckBall");
		Assert.Equal("Level2", Application.loadedLevelName);
		// Multiplayer starts Level2 with GameMode 100.
		Assert.Equal(100, ObscuredPrefs.GetInt("GameMode"));

		// Back goes to the scene stored in LastMenuScene.
		ObscuredPrefs.SetString("LastMenuScene", "MainMenu");
		Enter(0, 0);
		Press("BackMenuScene", "LoadLevelFunc");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
