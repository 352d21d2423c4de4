/*
 * Menu saves the int prefs given in pairs, loads the main menu and runs two frames before any
 * check; Press sends a button's method by object name, and Text, Shown and Mat read a label,
 * presence and a renderer's material. Numbers over a thousand are shown grouped with dots, as in
 * "12.500". Dispose clears the two environment settings and the quit flag that tests set, because
 * they would otherwise carry over into later tests in the same process.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The main menu's own part, driven as a player does: splash, venue and mode, status, looks, gold shop,
// sound, offline mode, reset and exit.
public class MenuTests : World
{
	public override void Dispose()
	{
		Environment.SetEnvironmentVariable("OFFLINE", null);
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", null);
		Application.Quitting = false;
	}

	// Saves the int prefs given as name, value pairs, then starts the menu.
	static void Menu(params object[] prefs)
	{
		// Menu("Gold", 2000) saves Gold as 2000; an odd count of arguments throws on the missing
		// value.
		for (int i = 0; i < prefs.Length; i += 2) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		Engine.LoadScene("MainMenu");
		Frames(2);
	}

	static void Press(string obj, string method, string arg = null) { Program.Press(obj, method, arg); }
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static bool Shown(string name) { return GameObject.Find(name) != null; }
	static Material Mat(string name, int i = 0) { return GameObject.Find(name).GetComponent<Renderer>().materials[i]; }

	[Fact]
	public void SplashGoesToTutorialFirstThenToTheMenuAndTellsWhenOffline()
	{
		Engine.LoadScene("Splash");
		// The splash waits: at 0.2 s it is still shown, by 0.3 s it has moved on, to the tutorial
		// while TutorialDone is unset and to the menu once it is 1.
		Engine.Run(0.2f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("Tutorial", Application.loadedLevelName);
		PlayerPrefs.SetInt("TutorialDone", 1);
		Engine.LoadScene("Splash");
		Engine.Run(0.3f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Environment.SetEnvironmentVariable("OFFLINE", "1");
		Engine.LoadScene("Splash");
		// With OFFLINE set, the connection check shows the no-connection panel.
		Press("PlayMovie", "TestInternetConnection");
		Assert.True(Shown("NoInternetConnection"));
	}

	[Fact]
	public void MenuShowsGoldExperienceLevelAndHighScores()
	{
		Menu("Gold", 12500, "Experience", 12500, "HighscoreTimeAttack", 300, "HighscoreTargetMode", 450, "HighscoreTrashCanChallange", 20);
		// 12500 experience gives level 6, which is both shown and saved as MyLevel.
		Assert.Equal("12.500", Text("Gold"));
		Assert.Equal("12.500", Text("Experience"));
		Assert.Equal("6", Text("Level"));
		Assert.Equal(6, PlayerPrefs.GetInt("MyLevel"));
		// Modes with no saved high score show 0.
		Assert.Equal(new[] { "300", "450", "0", "0", "20" }, new[] { "TimeAttack", "TargetScore", "Arcade", "Expert", "TrashCan" }.Select(m => Text(m + "HighScore")));
	}

	[Fact]
	public void VenuesUnlockByExperienceAndTheChosenModeLoadsTheSelection()
	{
		Menu("Experience", 16000, "LocationDesign", 3);
		Press("LoadLevel", "SwipeRight");
		// At 16000 experience venue 4 is open, and choosing it saves Weather 1.
		Assert.True(Shown("Location4") && !Shown("Location3") && !Shown("LocationUnlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("Weather"));
		// Target mode shows its popup instead of loading at once.
		Press("LoadLevel", "GameMode", "2");
		Assert.True(Shown("TargetModePopUp"));
		for (int i = 0; i < 4; i++) Press("LoadLevel", "SwipeRight");
		// Four more steps reach a venue that needs 25000, so it is locked and starting there only
		// plays the Locked sound.
		Assert.Equal("Unlocked with 25.000 EXP", Text("UnlockedText"));
		Assert.Equal(0, PlayerPrefs.GetInt("Weather"));
		Press("LoadLevel", "GameMode", "1");
		Assert.Equal("Locked", GameObject.Find("LoadLevel").GetComponent<AudioSource>().lastPlayed.name);
		// Multiplayer without a sign-in asks to connect.
		Press("LoadLevel", "MultiPlayer", "MultiPlayerSelection");
		Assert.True(Shown("PleaseConnect"));
		// From venue 8, four steps right pass 9, 10 and 11 and wrap to 0, and one step left
		// returns to the locked venue 11, so there are twelve venues, 0 to 11.
		for (int i = 0; i < 4; i++) Press("LoadLevel", "SwipeRight");
		Assert.True(Shown("Location0") && !Shown("LocationUnlock"));
		Press("LoadLevel", "SwipeLeft");
		Assert.True(Shown("Location11") && Shown("LocationUnlock"));
		Press("LoadLevel", "SwipeRight");
		// On an open venue mode 1 loads the selection, saving the mode and the menu to come back
		// to.
		Press("LoadLevel", "GameMode", "1");
		Frames(1);
		Assert.Equal("SelectionScene", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal("MainMenu", PlayerPrefs.GetString("LastMenuScene"));
	}

	[Fact]
	public void LooksUnlockByExperienceAreSavedAndWornOnTheNextStart()
	{
		Menu("Experience", 5000);
		// At 5000 experience hair 3 and glasses 2 are open while hair 4 and glasses 3 still show
		// their locks.
		Assert.True(!Shown("HairLock3") && Shown("HairLock4") && !Shown("GlassesLock2") && Shown("GlassesLock3"));
		Press("HairCustom", "HairSwapLeft");
		Press("HairCustom", "HairColorSwapLeft");
		Assert.Equal(new Color(69f / 255f, 176f / 255f, 69f / 255f), Mat("Hair4").color);
		Press("HairCustom", "HairColorSwapRight");
		Press("HairCustom", "HairColorSwapRight");
		Press("GlassesCustom", "SkinSwapLeft");
		Press("BodySkinCustom", "SkinSwapLeft");
		Press("ClothesTattosCustom", "TattosSwapLeft");
		// A rotation of 0.25 leaves the player at a yaw of 270 degrees.
		Press("TurnPlayerCustom", "Rotation", "0.25");
		Assert.Equal(270f, GameObject.Find("Player").transform.eulerAngles.y, 2);
		Press("CloseUp", "PressIt");
		Assert.True(Shown("CloseUpBorder") && !Camera.main.orthographic);
		// The saved choices are what the next start reads, which the reload below checks on the
		// hair, glasses, skin and tattoo materials.
		Assert.Equal(new[] { 4, 2, 3, 9, 5 }, new[] { "HairStyle", "HairColor", "Glass", "Skins", "Tattoos" }.Select(k => PlayerPrefs.GetInt(k)));
		Engine.LoadScene("MainMenu");
		Frames(2);
		Assert.True(Shown("Hair4") && !Shown("Hair3") && Shown("Glasses"));
		Assert.Equal(new Color(178f / 255f, 172f / 255f, 106f / 255f), Mat("Hair4").color);
		Assert.Equal("Glasses/Glasses3", Mat("GlassesMesh").mainTexture.name);
		Assert.Equal("Skins/Skin 9", Mat("PlayerMesh").GetTexture("_DiffuseBase").name);
		Assert.Equal("Tattoos/Tattoo5", Mat("PlayerMesh").GetTexture("_Overlay2").name);
	}

	[Fact]
	public void GoldShopSellsWhatIsNotOwnedUntilEverythingIsBought()
	{
		Menu("Gold", 2000);
		// 2000 gold is too little for a ball; nothing is bought and the gold is unchanged.
		Press("BuyBall", "BuyBall");
		Assert.True(Shown("NotEnoughGold"));
		Assert.Equal("2.000", Text("Gold"));
		PlayerPrefs.SetInt("Gold", 1000000);
		Press("BuyBall", "BuyBall");
		Assert.Equal(1, PlayerPrefs.GetInt("SuperBall3"));
		Assert.Equal(3, PlayerPrefs.GetInt("YourCurrentBall"));
		// Ball index 3 is shown as "Ball4".
		Assert.Equal("Ball4", Text("BallName"));
		for (int i = 4; i < 20; i++) Press("BuyBall", "BuyBall");
		Assert.True(Shown("YouGotAllBalls") && !Shown("BallDisplay"));
		// The seventeen purchases, balls 3 to 19, cost 1,000,000 − 813,000 = 187,000 in all, after
		// which the ball display is replaced by the all-bought notice.
		Assert.Equal("813.000", Text("Gold"));
		Assert.Equal("2500", Text("ClothPrice"));
		// One step right moves from the 2500 cloth to cloth 6 at 3000, and buying it leaves
		// 810.000.
		Press("BuyCloth", "SwipeRight");
		Assert.Equal("3000", Text("ClothPrice"));
		Press("BuyCloth", "BuyClothFunc");
		Assert.Equal(1, PlayerPrefs.GetInt("Cloth6Store"));
		Assert.Equal("810.000", Text("Gold"));
	}

	[Fact]
	public void BoughtClothIsChosenAfterTheFreeOnesAndStepsOnFromWhereItWas()
	{
		Menu("Cloth6Store", 1);
		// From the start, one step left lands on the bought cloth 6, and it is saved.
		Press("ClothesTattosCustom", "ClothSwapLeft");
		Assert.Equal(6, PlayerPrefs.GetInt("Cloth"));
		Engine.LoadScene("MainMenu");
		Frames(2);
		Assert.Equal("Cloth/Cloth6", Mat("PlayerMesh", 1).mainTexture.name);
		// After the reload, left from 6 skips the unowned 5 to reach 4; right twice goes 4 to 6 to
		// 0, wrapping after the last owned one.
		Press("ClothesTattosCustom", "ClothSwapLeft");
		Assert.Equal(4, PlayerPrefs.GetInt("Cloth"));
		Press("ClothesTattosCustom", "ClothSwapRight");
		Press("ClothesTattosCustom", "ClothSwapRight");
		Assert.Equal(0, PlayerPrefs.GetInt("Cloth"));
		Assert.Equal("Cloth/Cloth0", Mat("PlayerMesh", 1).mainTexture.name);
	}

	[Fact]
	public void SavedSoundAndMusicTogglesHoldAndTheMenuMusicLoopsAcrossLoads()
	{
		// Sounds 1 disables the camera's listener and MusicOn 2 disables the looping music's
		// source; 0 for both turns sound back on.
		Menu("Sounds", 1, "MusicOn", 2);
		Assert.False(Camera.main.GetComponent<AudioListener>().enabled);
		Assert.False(GameObject.Find("LoopSound(Clone)").GetComponent<AudioSource>().enabled);
		Menu("Sounds", 0, "MusicOn", 0);
		Assert.True(Camera.main.GetComponent<AudioListener>().enabled);
		// After two menu loads exactly one music check exists, so the looping music is not
		// duplicated by a reload.
		Assert.Single(UnityEngine.Object.FindObjectsOfType<MusicOFFCheck>());
	}

	[Fact]
	public void OfflineShowsTheOfflinePanelsAndPlayingOfflineIsKept()
	{
		Environment.SetEnvironmentVariable("OFFLINE", "1");
		Menu();
		Assert.True(Shown("NoInternetConnection") && Shown("OfflineButtons") && !Shown("OnlineButtons"));
		// Playing offline hides the panel and is saved, so the next menu start leaves it hidden.
		Press("OfflineMode", "PlayOfflineMode");
		Assert.False(Shown("NoInternetConnection"));
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// The link is captured from console output to check it names the paid version.
		Console.SetOut(log);
		Press("OfflineMode", "OpenUrlProVersion");
		Console.SetOut(console);
		Assert.Contains("StreetSoccerFlickPro", log.ToString());
		Menu();
		Assert.True(!Shown("NoInternetConnection") && Shown("OfflineButtons"));
		// Retrying while still offline shows the panel again; once OFFLINE is cleared, retrying
		// switches to the online buttons while the saved OfflineMode stays 1.
		Press("OfflineMode", "RetryInternetConnection");
		Assert.True(Shown("NoInternetConnection"));
		Environment.SetEnvironmentVariable("OFFLINE", null);
		Press("OfflineMode", "RetryInternetConnection");
		Assert.True(!Shown("NoInternetConnection") && Shown("OnlineButtons") && !Shown("OfflineButtons"));
		Assert.Equal(1, PlayerPrefs.GetInt("OfflineMode"));
	}

	[Fact]
	public void ResetWipesThePrefsExitQuitsAndQuittingSignsOut()
	{
		// The named user lets the Play Games sign-in succeed, so Program.Quit has a session to
		// end.
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", "Tester");
		Menu("Gold", 500);
		PlayGamesPlatform.Instance.Authenticate(ok => { }, false);
		Press("ResetAll", "ResetAll");
		Assert.Empty(PlayerPrefs.All());
		Press("ExitGame", "ExitGame");
		Assert.True(Application.Quitting);
		Program.Quit();
		Assert.False(PlayGamesPlatform.Instance.IsAuthenticated());
	}
}
