/*
 * Loads scenes, drives them by key presses, button presses and timed frames, and checks what they
 * show: the HUD frame-rate readout, the shot preview and launches, the saved player and the board
 * slowdown, the menu on a tall screen, the selection loading screen and the tutorial's jump
 * targets. Being shown is judged by GameObject.Find returning the object. Lit turns a numbered
 * family of objects into the string of indices found, so a set of lights can be compared in one
 * assertion. Dispose puts the screen back to 720 by 1280, because the menu test enlarges it for
 * everything that runs later.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BehaviourTests : World
{
	/// <summary>
	/// An object that Find does not return counts as hidden.
	/// </summary>
	static bool Active(string name) { return GameObject.Find(name) != null; }
	/// <summary>
	/// The single frame after the press lets the scripts read the key before the assertions run.
	/// </summary>
	static void Key(string k) { Input.PressKey(k); Engine.Frame(); }
	/// <summary>
	/// With Arrow0, Arrow2 and Arrow5 found, Lit("Arrow", 7) gives "025"; with none found it gives
	/// "".
	/// </summary>
	static string Lit(string name, int n) { return string.Concat(Enumerable.Range(0, n).Where(i => Active(name + i))); }

	public override void Dispose() { Screen.width = 720; Screen.height = 1280; }

	[Fact]
	public void Level1ReadsOutTheFrameRatePreviewsTheArcAndShootsOnKeys()
	{
		Engine.LoadScene("Level1");
		Text fps = GameObject.Find("HUDFPS").GetComponent<Text>();
		// Each band sets a fixed frame time: 0.02 s is 50 fps and green, 0.05 s is 20 and yellow,
		// 0.25 s is 4 and red.
		foreach (var band in new[] { (0.02f, "FPS: 50", Color.green), (0.05f, "FPS: 20", Color.yellow), (0.25f, "FPS: 4", Color.red) })
		{
			// Runs about 1.2 seconds of frames at that step (60 at 0.02 s, 24 at 0.05 s, 5 at 0.25
			// s), so the readout has refreshed on frames of that band only.
			for (int i = 0; i < 1.2f / band.Item1; i++) Engine.Frame(band.Item1);
			Assert.Equal(band.Item2, fps.text);
			Assert.Equal(band.Item3, fps.color);
		}

		Transform[] markers = Object.FindObjectsOfType<Transform>().Where(t => t.name == "TrajectoryMarker(Clone)").ToArray();
		Assert.Equal(20, markers.Length);
		Assert.Equal(Vector3.zero, markers[0].position);
		// At 20 units/s and 0.5 rad, one second moves 20·cos 0.5 ≈ 17.55 across and 20·sin 0.5 −
		// 9.81/2 ≈ 4.68 up, so marker 1 sits one second along the arc from marker 0 at the origin.
		Assert.Equal(17.55f, markers[1].position.x, 2);
		Assert.Equal(4.68f, markers[1].position.y, 2);
		Rigidbody shot = GameObject.Find("Trajectory").GetComponent<Rigidbody>();
		Key("1");
		Assert.Equal(20, shot.velocity.magnitude, 3);
		Assert.Equal(17.55f, shot.velocity.z, 2); // up at the previewed 0.5 rad
		Assert.Equal(9.59f, shot.velocity.y, 2);
		Key("2");
		Assert.Equal("Trick", GameObject.Find("VisualBall").GetComponent<Animator>().state);
		Assert.Equal("mixamo.com 0", GameObject.Find("Player0").GetComponent<Animator>().state);
	}

	[Fact]
	public void MatchShowsTheSavedPlayerSlowsOnlyTheBallAtTheBoardsAndFansWatchIt()
	{
		// Saved 1 leaves only Player1 found, saved 2 only Player0; the loop reloads Level1 so each
		// value is read fresh at start.
		foreach (int saved in new[] { 1, 2 })
		{
			ObscuredPrefs.SetInt("YourPlayer", saved);
			Engine.LoadScene("Level1");
			Frames(1);
			Assert.Equal(saved == 1 ? "1" : "0", Lit("Player", 2));
		}
		Assert.Equal(90, GameObject.Find("Fan0").transform.eulerAngles.y, 1);
		// The ball and the trajectory ball pass the edge of the first station's board (not its hit box).
		foreach (string name in new[] { "Ball", "Trajectory" })
		{
			GameObject go = GameObject.Find(name);
			// Both bodies start at the same board edge with the same velocity; only their heights
			// differ.
			go.transform.position = new Vector3(0.93f, name == "Ball" ? 1 : 1.5f, -17.2f);
			go.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, -20);
		}
		Frames(1);
		// Only the real ball is braked: x goes from 3 to 0.2, y from 0 to −4 and z from −20 to
		// −20/15 ≈ −1.33, while the trajectory ball keeps its −20.
		Assert.Equal(new Vector3(0.2f, -4, -20 / 15f), GameObject.Find("Ball").GetComponent<Rigidbody>().velocity);
		Assert.Equal(-20, GameObject.Find("Trajectory").GetComponent<Rigidbody>().velocity.z, 3);
	}

	[Fact]
	public void MenuFitsATallScreenClosesUpOnKeyOneAndHidesThePopup()
	{
		// A 1:2 screen is taller than 9:16: 2 / (16/9) = 1.125, which is the player's scale, and
		// 5.625 is 5 × 1.125.
		Screen.width = 1080;
		Screen.height = 2160;
		Engine.LoadScene("MainMenu");
		Frames(1);
		Camera cam = Camera.main;
		Vector3 start = cam.transform.position;
		Assert.Equal(5.625f, cam.orthographicSize, 4);
		Assert.Equal(1.125f, GameObject.Find("Player").transform.localScale.x, 4);
		// Key 1 toggles the close-up: the first press shows the border and switches to
		// perspective, the second undoes both and puts the camera back where it started.
		Key("1");
		Assert.True(Active("CloseUpBorder") && !cam.orthographic);
		Key("1");
		Assert.True(!Active("CloseUpBorder") && cam.orthographic && cam.transform.position == start);

		// With no gold the purchase is refused; the popup is found 2.4 s after the press and is
		// gone 0.2 s after that.
		Program.Press("BuyBall", "BuyBall", null);
		Engine.Run(2.4f);
		Assert.True(Active("NotEnoughGold"));
		Engine.Run(0.2f);
		Assert.False(Active("NotEnoughGold"));
		Canvas canvas = GameObject.Find("Canvas").GetComponent<Canvas>();
		Program.Press("LoadLevel", "GameMode", "1");
		Frames(1);
		Assert.Equal(RenderMode.ScreenSpaceCamera, canvas.renderMode); // the loading screen started before the selection replaced the menu
		Assert.Equal("SelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void SelectionLoadingScreenShowsTheChosenBallAndCyclesItsArrows()
	{
		// The loading screen's ball material takes its texture from the saved ball index, so 2
		// gives Balls/Ball2.
		ObscuredPrefs.SetInt("YourCurrentBall", 2);
		Engine.LoadScene("SelectionScene");
		Frames(1);
		Material ball = Object.FindObjectOfType<LoadLevel>().LoadingScreen.GetComponent<LoadingScreenBall>().ChangeBallMaterial;
		Program.Press("LoadLevel", "LoadLevelCheckBall", null);
		Frames(1);
		Assert.Equal("Balls/Ball2", ball.mainTexture.name);
		Assert.Equal("Level1", Application.loadedLevelName);

		// A real load lasts longer than the stand-in's frame: the screen kept on shows the arrows' cycle.
		Engine.LoadScene("SelectionScene");
		Object.FindObjectOfType<LoadLevel>().LoadingScreen.SetActive(true);
		// Steps until the last arrow appears, capped at 50 frames so a cycle that never reaches it
		// fails the assertion instead of looping forever.
		for (int i = 0; i < 50 && !Active("Arrow6"); i++) Engine.Frame();
		Assert.Equal("0123456", Lit("Arrow", 7));
		// 0.2 s after all seven arrows are lit, the cycle has started over with Arrow0 alone.
		Engine.Run(0.2f);
		Assert.Equal("0", Lit("Arrow", 7));
	}

	[Fact]
	public void TutorialHintTargetsJumpOneAtATimeAndWrap()
	{
		Engine.LoadScene("Tutorial");
		Program.Press("TutorialPages", "StartIt", null);
		string seen = "";
		// Over 90 frames at most one target may be lit at a time; seen appends a target only when
		// it differs from the last one added, so "0120" means 0, then 1, then 2, then 0 again.
		for (int i = 0; i < 90; i++)
		{
			Engine.Frame();
			string lit = Lit("JumpTarget", 3);
			Assert.True(lit.Length <= 1);
			if (lit != "" && !seen.EndsWith(lit)) seen += lit;
		}
		Assert.Equal("0120", seen);
	}
}
