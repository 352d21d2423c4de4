/*
 * Drives the main menu's online features through fake sign-in, store, server and ad hooks, then
 * checks the UI text, images and obscured prefs that result. Fake services are configured through
 * environment variables, which each test sets and Dispose restores. Server starts a local game
 * server and points the game at it. Menu reloads the scene so start-up logic runs again on the
 * current prefs. Log captures console output, which is how reported achievements, scores and ad
 * calls are observed.
 */
using System;
using System.IO;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using OnePF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The main menu's online services: sign-in, achievements, the real-money shop, rewards, progress backup, ads.
public class OnlineTests : World
{
	static readonly string[] Vars = { "PLAY_GAMES_USER", "PLAY_GAMES_IMAGE", "GAME_SERVER", "ANDROID_ID" };
	/// <summary>
	/// Field initializers run before the World constructor, so these are the variable values from
	/// before the test.
	/// </summary>
	readonly string[] saved = Array.ConvertAll(Vars, Environment.GetEnvironmentVariable);

	/// <summary>
	/// Restores each variable, including null, which removes it, so one test's sign-in or server
	/// setting does not reach the next.
	/// </summary>
	public override void Dispose() { for (int i = 0; i < Vars.Length; i++) Environment.SetEnvironmentVariable(Vars[i], saved[i]); }

	static void Menu() { Engine.LoadScene("MainMenu"); Frames(5); }
	static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static int Pref(string key) { return ObscuredPrefs.GetInt(key); }

	/// <summary>
	/// Passes 0 as the port and reads the real one back from server.Port to build the GAME_SERVER
	/// address. ANDROID_ID is the device id the game reports to the server. The remaining arguments
	/// go to GameServer.Start unchanged.
	/// </summary>
	static GameServer Server(string device, params string[] otherGameDevices)
	{
		GameServer server = GameServer.Start(0, otherGameDevices);
		Environment.SetEnvironmentVariable("GAME_SERVER", "127.0.0.1:" + server.Port);
		Environment.SetEnvironmentVariable("ANDROID_ID", device);
		return server;
	}

	/// <summary>
	/// The finally restores the console even if the action throws. The exception still propagates,
	/// so no log is returned in that case.
	/// </summary>
	static string Log(Action a)
	{
		TextWriter old = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { a(); }
		finally { Console.SetOut(old); }
		return log.ToString();
	}

	[Fact]
	public void SignInShowsThePlayerAndSavesItsPictureElseTheLoginButtonAndTheSavedAvatar()
	{
		string png = Picture();
		// Picture has already set the image address, so clearing only the user starts the menu
		// signed out.
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", null);
		Menu();
		LoadLevel loader = GameObject.Find("LoadLevel").GetComponent<LoadLevel>();
		Assert.NotNull(GameObject.Find("LoginBtn"));
		Assert.False(loader.Connected_Bool);
		Assert.Equal("", Shown("PlayerName"));

		// A player whose picture has not loaded signs in all the same.
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", "Bob");
		Environment.SetEnvironmentVariable("PLAY_GAMES_IMAGE", null);
		// With no image address, sign-in must still succeed and log no exception.
		Assert.DoesNotContain("Exception", Log(() => { Program.Press("MainGui", "Login2", null); Frames(2); }));
		Assert.True(loader.Connected_Bool);
		Assert.Equal("Bob", Shown("PlayerName"));
		Program.Press("MainGui", "SignOut", null);
		Environment.SetEnvironmentVariable("PLAY_GAMES_IMAGE", new Uri(png).AbsoluteUri);

		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", "Alice");
		Program.Press("MainGui", "Login2", null);
		Frames(2);
		Assert.Null(GameObject.Find("LoginBtn"));
		Assert.True(loader.Connected_Bool);
		Assert.Equal("Alice", Shown("PlayerName"));
		Assert.Equal("Alice", Shown("ScoreBoardName"));
		// The picture address is kept in prefs under MyUrl, which is what lets a later signed-out
		// start show it.
		Assert.Equal(new Uri(png).AbsoluteUri, ObscuredPrefs.GetString("MyUrl"));
		// A width of 4 matches the 4 x 3 PNG written by Picture.
		Assert.Equal(4, GameObject.Find("G_Play_Image").GetComponent<Image>().sprite.texture.width);

		// A later start without sign-in shows the saved picture.
		Program.Press("MainGui", "SignOut", null);
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", null);
		Menu();
		Assert.Equal(4, GameObject.Find("G_Play_Image").GetComponent<Image>().sprite.texture.width);
		File.Delete(png);
	}

	[Fact]
	public void AchievementIsReportedOnceAndScoresGoToTheBoards()
	{
		Environment.SetEnvironmentVariable("PLAY_GAMES_USER", "Alice");
		ObscuredPrefs.SetInt("HighscoreTimeAttack", 60000);
		Menu();
		// A second menu load must leave AllAchievements at 1, so the achievement is counted only
		// once.
		Menu();
		Assert.Equal(1, Pref("AllAchievements"));
		Assert.Equal(1, Pref("CgkI7Pey7-IDEAIQEw"));
		Assert.Contains("CgkI7Pey7-IDEAIQEw 100%", Log(() => Program.Press("MainGui", "ShowAchivements", null)));
		// The leaderboard report carries the raw TimeAttack high score, 60000.
		Assert.Contains("CgkI7Pey7-IDEAIQBA 60000", Log(() => Program.Press("MainGui", "ShowLeaderBoard", null)));

		// Every high score at its top threshold: all 24 count, so the all-achievements award comes too.
		string[] tops = { "HighscoreTrashCanChallange", "4000", "HighscoreSignChallange", "4000", "HighscoreBarelChallange", "6000", "HighscoreWheels", "10001",
			"HighscoreTimeAttack", "250000", "TargetScoreStage", "75", "FinishedTargetMode", "1", "HighscoreArcade", "200000", "HighscoreExpert", "100000" };
		// tops holds key/value pairs, hence the step of 2: tops[i] is the pref key and tops[i + 1]
		// its value.
		for (int i = 0; i < tops.Length; i += 2) ObscuredPrefs.SetInt(tops[i], int.Parse(tops[i + 1]));
		Menu();
		Assert.Equal(24, Pref("AllAchievements"));
		Assert.Equal(1, Pref("CgkI7Pey7-IDEAIQHw"));
	}

	[Fact]
	public void PurchaseAnswersUnpaidAndOnlyAPaidOneCreditsItsPack()
	{
		ObscuredPrefs.SetInt("Gold", 100);
		Menu();
		Program.Press("MyOpenIABShop", "kaufen", "gold900");
		// Without a store answer, pressing buy shows a failure message and leaves Gold at 100.
		Assert.StartsWith("Purchase Failed", Shown("ShopText"));
		Assert.Equal(100, Pref("Gold"));

		// Test only: the store answers paid.
		Action<Purchase> paid = (Action<Purchase>)typeof(OpenIABEventManager).GetField("purchaseSucceededEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		paid(Purchase.CreateFromSku("gold900"));
		// 100 existing gold plus the 900 pack gives 1000. The Gold label shows it without a
		// separator.
		Assert.Equal(1000, Pref("Gold"));
		Assert.Equal("1000", Shown("Gold"));

		Program.Press("SpecialOffer", "StartSpecial", null);
		Assert.Equal("specialedgar", Shown("Offer_DavidsStore"));
		// Buying the special offer also sets NoCommercial and removes that offer.
		paid(Purchase.CreateFromSku("specialedgar"));
		Assert.Equal(1, Pref("DavidsStore"));
		Assert.Equal(1, Pref("NoCommercial"));
		Assert.Null(GameObject.Find("Offer_DavidsStore"));
		// Swiping right then shows the next offer.
		Program.Press("SpecialOffer", "SwapRight", null);
		Assert.Equal("specialchristian", Shown("Offer_RonaldoStore"));
	}

	[Fact]
	public void RewardsForLikeVideoAndTheOtherGameOnce()
	{
		// Device dev1 is also passed in the server's device list. The using block stops the server
		// when the test ends.
		using (Server("dev1", "dev1"))
		{
			ObscuredPrefs.SetInt("FirstTimeUpload", 1);
			ObscuredPrefs.SetInt("CheckItCounter", 4);
			ObscuredPrefs.SetInt("GetReward", 1);
			Menu();
			Assert.NotNull(GameObject.Find("RewardBanner"));
			Assert.Equal(1000, Pref("Gold"));
			Program.Press("MyFBLogin", "LikeUs", null);
			// Two presses add 75 only once: 1000 becomes 1075.
			Program.Press("MyFBLogin", "LikeUs", null);
			Assert.Equal(1075, Pref("Gold"));
			Program.Press("LoadLevel", "ShowRewardVideoADSGold", null);
			// The video reward is whatever amount RollGoldText shows.
			Assert.Equal(1075 + int.Parse(Shown("RollGoldText")), Pref("Gold"));

			// On device dev2, with the reward flags reset, the menu shows the download banner
			// instead of the like button, and gold does not change.
			Environment.SetEnvironmentVariable("ANDROID_ID", "dev2");
			ObscuredPrefs.SetInt("GetReward", 0);
			ObscuredPrefs.SetInt("DoNotShowItAgainBro", 0);
			ObscuredPrefs.SetInt("CheckItCounter", 8);
			int gold = Pref("Gold");
			Menu();
			Assert.NotNull(GameObject.Find("DownloadBanner"));
			Assert.Null(GameObject.Find("MyFBLogin"));
			Assert.Equal(gold, Pref("Gold"));

			// UnlockGym loads the Training scene after two frames.
			Program.Press("LoadLevel", "UnlockGym", null);
			Frames(2);
			Assert.Equal("Training", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ProgressIsPostedUpdatedAndReadBackAfterAReinstall()
	{
		// A first start whose registration fails registers at the next start.
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		// With no server address, FirstTimeUpload stays 0, so the next start tries again.
		Menu();
		Assert.Equal(0, Pref("FirstTimeUpload"));
		using (Server("dev1"))
		{
			ObscuredPrefs.SetInt("Gold", 500);
			Menu();
			ObscuredPrefs.SetInt("Gold", 800);
			ObscuredPrefs.SetInt("HighscoreArcade", 4200);
			Menu();
			// Wiping local prefs stands in for a reinstall. The next start must read back 800 gold
			// and 4200 from the server.
			PlayerPrefs.DeleteAll();
			Menu();
			Assert.Equal(800, Pref("Gold"));
			Assert.Equal(4200, Pref("HighscoreArcade"));
			Assert.Equal(1, Pref("FirstTimeUpload"));
		}
	}

	[Fact]
	public void BannerAndVideoAdsOnlyWhileCommercialIsOn()
	{
		// Runs the same checks with ads on (0) and with ads off (1).
		foreach (int noCommercial in new[] { 0, 1 })
		{
			ObscuredPrefs.SetInt("NoCommercial", noCommercial);
			Menu();
			Assert.Equal(noCommercial == 0, MyBannerAds.bannerView != null && MyBannerAds.bannerView.Visible);
			// With ads on, TopBar sits Screen.height / 14.25 lower, for example -80 on a
			// 1140-pixel screen. With ads off it sits at 0. The comparison is to 3 decimal places.
			Assert.Equal(noCommercial == 0 ? -Screen.height / 14.25f : 0, GameObject.Find("TopBar").transform.position.y, 3);
			// Starting a level logs a default video ad only while ads are on.
			Assert.Equal(noCommercial == 0, Log(() => GameObject.Find("LoadLevel").GetComponent<LoadLevel>().LoadLevelFunc("Level1")).Contains("[ad] video default"));
			// Over the next three frames, no banner is logged as shown in either case.
			Assert.DoesNotContain("[ad] banner shown", Log(() => Frames(3)));
		}
	}
}
