// The main menu's own part: venue and mode, gold, experience, level and high scores, the player's looks,
// the gold shop, music and sound, offline mode, reset and exit. MenuOnline (Online.cs) adds the online services.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// Hair styles (0 is no hair) and glasses unlock at these experience values.
	static readonly int[] HairEXP = { 0, 0, 0, 0, 3000, 6000, 10000, 20000, 40000, 80000, 130000, 200000 };
	/// <summary>
	/// HairEXP gives the experience for each of the twelve hair objects by index. GlassesEXP gives
	/// one value for each of the six glasses, named Glasses1 to Glasses6, so Glasses2 unlocks at
	/// 1000.
	/// </summary>
	static readonly int[] GlassesEXP = { 0, 1000, 4000, 8000, 15000, 30000 };

	// Blank textures the looks and the shops load by path (the balls' come with the ball list).
	static void LookTextures()
	{
		// Cloth, skin and tattoo textures are registered by path before MenuMain builds anything
		// that loads them.
		for (int i = 0; i < 20; i++) Blank("Cloth/Cloth" + i);
		// The skin keys keep a space before the number, as "Skins/Skin 0" to "Skins/Skin 9", and
		// must match that form wherever they are loaded.
		for (int i = 0; i < 10; i++) Blank("Skins/Skin " + i);
		for (int i = 0; i < 6; i++) Blank("Tattoos/Tattoo" + i);
		// The loop runs from 1 through GlassesEXP.Length, so the six paths end Glasses1 to
		// Glasses6, the same names GlassesCustom gets.
		for (int i = 1; i <= GlassesEXP.Length; i++) Blank("Glasses/Glasses" + i);
	}

	/// <summary>
	/// Each path gets a 1×1 texture whose name is the path, so a load by that path finds an object
	/// named after it.
	/// </summary>
	static void Blank(string path) { Resources.Registry[path] = new Texture2D(1, 1) { name = path }; }

	static GameObject[] Placeholders(string name, GameObject parent, int count, bool active)
	{
		// Names count up from 0 after the given name, so ("Hair", player, 12, false) gives Hair0
		// to Hair11, all inactive; a count of 0 gives an empty array.
		return Enumerable.Range(0, count).Select(i => Make(name + i, parent, active)).ToArray();
	}

	/// <summary>
	/// Builds the menu's camera, music, status labels, venue picker, player looks and shops, then
	/// returns the LoadLevel that MenuBehaviours also receives.
	/// </summary>
	static LoadLevel MenuMain(GameObject canvas)
	{
		LookTextures();
		ClothItems();
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 1.5f, -8);
		Add<Camera>(cam, c => c.orthographic = true);
		Add<AudioListener>(cam);
		Add<Sounds_OFF_ON>(cam);
		GameObject prefabs = Make("Prefabs", null, false);
		GameObject loopSound = Make("LoopSound", prefabs);
		// The menu loop starts playing at once and is handed to MusicBetweenScenes, while its
		// parent Prefabs stays inactive.
		Add<AudioSource>(loopSound, a => { a.clip = new AudioClip { name = "MenuLoop" }; a.loop = true; a.Play(); });
		Add<MusicOFFCheck>(loopSound);
		Add<MusicBetweenScenes>(Make("Music"), m => { m.MusicLoopSceneBool = true; m.InstantiateGO = loopSound; });

		// Status: gold, experience, level, high scores.
		GameObject gold = Label("Gold", canvas).gameObject;
		Add<GlobalGoldScript>(gold);
		Add<GlobalExpScript>(Label("Experience", canvas).gameObject);
		Add<Level_Function>(Label("Level", canvas).gameObject);
		// UIHighScore fills its four slots by position, so the challenge call puts TrashCan's
		// label in the TimeAttack slot and Wheels' label in the Expert slot.
		HighScores(canvas, "HighScores", false, "TimeAttack", "TargetScore", "Arcade", "Expert");
		HighScores(canvas, "ChallengeHighScores", true, "TrashCan", "Sign", "Barel", "Wheels");

		// Venue and mode.
		GameObject menu = Make("LoadLevel", canvas);
		GameObject loading = Make("LoadingScreen", canvas, false);
		GameObject unlock = Make("LocationUnlock", menu, false);
		Text unlockedText = Label("UnlockedText", unlock);
		// Twelve venue slots, Location0 to Location11, all hidden until GameModeSelection shows
		// one.
		GameObject[] venues = Placeholders("Location", Make("Locations", menu), 12, false);
		Add<GameModeSelection>(menu, g => { g.Locations = venues; g.LocationUnlockGO = unlock; g.UnlockedText = unlockedText; });
		Add<AudioSource>(menu);
		Add<PlaySingleSound>(menu, p => p.PlaySoundClip = new AudioClip { name = "Locked" });
		Add<LoadMenuScene>(menu, l => l.LoadingScreen = loading);
		LoadLevel loader = Add<LoadLevel>(menu, l =>
		{
			l.LoadingScreen = loading;
			l.LockedGO = unlock;
			l.PopUpGO = Make("TargetModePopUp", canvas, false);
			l.PleaseConnectGO = Make("PleaseConnect", canvas, false);
		});

		// The player and its looks (before the shops, whose Start reads the free clothes these save).
		GameObject player = Make("Player");
		GameObject body = Make("PlayerMesh", player);
		Add<MeshRenderer>(body, r => r.materials = new[] { new Material("Body"), new Material("Cloth") });
		GameObject glasses = Make("Glasses", player, false);
		GameObject glassesMesh = Make("GlassesMesh", glasses);
		Add<MeshRenderer>(glassesMesh, r => r.material = new Material("Glasses"));
		GameObject[] hairs = Placeholders("Hair", player, HairEXP.Length, false);
		for (int i = 0; i < hairs.Length; i++)
		{
			// The index is copied on each pass because a for loop's variable is shared by every
			// lambda that captures it; with the copy, hairs[4] gets 3000 and material Hair4.
			int n = i;
			Add<HairScript>(hairs[n], h => h.NeededExperienceInt = HairEXP[n]);
			Add<MeshRenderer>(hairs[n], r => r.material = new Material("Hair" + n));
		}
		// Only hair 0, the no-hair entry, is available at the start.
		Add<HairCustom>(Make("HairCustom", canvas), h => { h.HairsList = hairs; h.AvaibleHairsList = new List<GameObject> { hairs[0] }; });
		// There is one lock for each hair after the first, paired by Skip(1), so lock 3 belongs to
		// hair 4 and its 3000.
		Add<UnlockHairs>(Make("UnlockHairs", canvas), u => { u.AllHairsLocked = Placeholders("HairLock", u.gameObject, HairEXP.Length - 1, true).ToList(); u.neededEXP = HairEXP.Skip(1).ToList(); });
		Add<GlassesCustom>(Make("GlassesCustom", canvas), g =>
		{
			g.GlasseMesh = glassesMesh; g.GlassesGO = glasses;
			g.AllGlasses = Enumerable.Range(1, GlassesEXP.Length).Select(i => "Glasses" + i).ToList(); g.neededEXP = GlassesEXP.ToList();
		});
		// Unlike the hairs, the glasses get a lock for every entry, including Glasses1 at 0.
		Add<UnlockGlasses>(Make("UnlockGlasses", canvas), u => { u.AllGlassesUnlocked = Placeholders("GlassesLock", u.gameObject, GlassesEXP.Length, true).ToList(); u.neededEXP = GlassesEXP.ToList(); });
		Add<BodySkinCustom>(Make("BodySkinCustom", canvas), b => { b.PlayerMesh = body; b.PlayerGO = player; });
		Add<ClothesTattosCustom>(Make("ClothesTattosCustom", canvas), c => c.PlayerMesh = body);
		Add<TurnPlayerCustom>(Make("TurnPlayerCustom", canvas), t => t.PlayerGO = player);
		Add<CloseUp>(Make("CloseUp", canvas), c => { c.MainCamGO = cam; c.BGBorder = Make("CloseUpBorder", canvas, false); c.CloseUpBtns = Make("CloseUpButtons", canvas); });

		// The gold shop: balls and clothes.
		GameObject ballShop = Make("BuyBall", canvas);
		GameObject ballGO = Make("BallDisplay", ballShop), ballGold = Make("BallGold", ballShop);
		Add<AudioSource>(ballShop);
		Add<PlaySingleSound>(ballShop, p => p.PlaySoundClip = new AudioClip { name = "Bought" });
		Add<BuyBallScript>(ballShop, b =>
		{
			// The balls of SelectionScene; a bought ball is saved under its object's name, which SelectionBall reads as SuperBall<N>.
			b.AllAvaibleBalls = SuperBalls();
			for (int i = 0; i < b.AllAvaibleBalls.Count; i++)
			{
				// The rename comes before the texture is registered, because a bought ball is
				// saved under this SuperBall<N> name.
				b.AllAvaibleBalls[i].name = "SuperBall" + i;
				Blank("Balls/" + b.AllAvaibleBalls[i].GetComponent<SuperBall>().TextureName);
			}
			b.ChangeBallMaterial = new Material("ShopBall");
			b.Gold_Price_Text = Label("BallPrice", ballGold);
			b.Ball_Name_Text = Label("BallName", ballGO);
			b.Ball_Accuracy_Text = Label("BallAccuracy", ballGO);
			b.Ball_Power_Text = Label("BallPower", ballGO);
			b.Special_Ball_Text = Label("SpecialBall", ballGO);
			// By SpecialBallInt, as SuperBalls gives the perks.
			string[] specials = { "WindBreaker", "Freezer", "RedHotStreak", "GoldDigger", "DarkStorm", "Ballster" };
			b.SpecialBorders = specials.Select(n => Make(n + "Border", ballGO, false)).ToList();
			b.Ball_Images = specials.Select(n => new Sprite { name = n }).ToArray();
			b.SpecialImage_Headline = Add<Image>(Make("SpecialHeadline", ballGO));
			b.YOU_GOT_ALL_BALLS = Label("YouGotAllBalls", ballShop, "YOU GOT ALL BALLS");
			// The all-balls label is created with its text and then hidden.
			b.YOU_GOT_ALL_BALLS.gameObject.SetActive(false);
			b.GeneralBallGO = ballGO; b.Gold_GO = ballGold; b.Global_Gold_GO = gold;
			b.NotEnoughGold_GO = Make("NotEnoughGold", canvas, false);
		});
		GameObject clothShop = Make("BuyCloth", canvas);
		Add<BuyCloth>(clothShop, b =>
		{
			// Twenty cloth items are loaded from the paths Cloth/Item0 to Cloth/Item19 and cast to
			// GameObject.
			b.AllAvaibleCloth = Enumerable.Range(0, 20).Select(i => (GameObject)Resources.Load("Cloth/Item" + i)).ToList();
			b.ChangeBallMaterial = new Material("ShopCloth");
			b.Gold_Price_Text = Label("ClothPrice", clothShop);
			b.NoMoreClothesGO = Make("NoMoreClothes", clothShop, false);
			b.CLothGO = Make("ClothDisplay", clothShop);
			b.TextGO = Make("ClothTexts", clothShop);
			b.AccuarcyText = Label("ClothAccuracy", b.TextGO);
			b.Global_Gold_GO = gold;
		});

		// Offline mode, reset, exit.
		Add<OfflineMode>(Make("OfflineMode", canvas), o =>
		{
			o.InternetConnectionGO = Make("NoInternetConnection", canvas, false);
			// Each mode gets a single button group, shown or hidden as a whole.
			o.OnlineGO = new[] { Make("OnlineButtons", canvas) };
			o.OfflineGO = new[] { Make("OfflineButtons", canvas, false) };
		});
		Add<resetall>(Make("ResetAll", canvas));
		Add<EXITgame>(Make("ExitGame", canvas));
		Add<QuitGame>(Make("QuitGame"));
		// This comes last because MenuBehaviours finds the Main Camera and Player by name and
		// finds the BuyBallScript, so all three must already exist.
		MenuBehaviours(canvas, loader);
		return loader;
	}

	/// <summary>
	/// At least four mode names are needed, since t[0] to t[3] are read; any names after the fourth
	/// still get labels but no slot.
	/// </summary>
	static void HighScores(GameObject canvas, string name, bool challenge, params string[] modes)
	{
		GameObject go = Make(name, canvas);
		Text[] t = modes.Select(m => Label(m + "HighScore", go)).ToArray();
		Add<UIHighScore>(go, u =>
		{
			u.ChallangeScene = challenge;
			u.TimeAttackHighScoreText = t[0]; u.TargetScoreHighScoreText = t[1]; u.ArcadeModeHighScoreText = t[2]; u.ExpertMode_HighScoreText = t[3];
		});
	}
}
