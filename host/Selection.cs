// The selection scene: ball (SelectionBall) and player (PlayerSelection) choice, the total stats,
// and the start (LoadLevel.LoadLevelCheckBall) or the way back (BackMenuScene).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The special players: display name and the pref their purchase sets (MyOpenIABShop's keys).
	static readonly string[,] specialPlayers = {
		{ "Edgar", "DavidsStore" }, { "Carlos", "CarlosStore" }, { "Christian", "RonaldoStore" }, { "Gaucho", "GauchoStore" },
		{ "Becks", "BecksStore" }, { "Leo", "LeoStore" }, { "Remi", "RemiStore" }, { "Ibra", "IbraStore" } };

	// Resources Cloth/Item<N>: the 20 clothes (Cloth0..Cloth19, as ClothesTattosCustom names them) with price and accuracy.
	public static void ClothItems()
	{
		// Item7 becomes Cloth7 with price 3500 and accuracy 7. Each entry is made switched off,
		// and building the scene again replaces the registry entries with new objects.
		for (int i = 0; i < 20; i++)
		{
			int n = i;
			Resources.Registry["Cloth/Item" + i] = Add<ClothScript>(Make("Item" + i, null, false), c => { c.ClothName = "Cloth" + n; c.Price = n * 500; c.Accuracy = n; }).gameObject;
		}
	}

	// The 20 balls (objects SuperBall<N>, textures Balls/Ball<N>): the first three free, then each needs more experience or gold and has one perk.
	public static List<GameObject> SuperBalls()
	{
		GameObject parent = Make("Balls", null, false);
		List<GameObject> balls = new List<GameObject>();
		for (int i = 0; i < 20; i++)
		{
			// The first three balls get perk 10, which sets no flag below. The others cycle
			// through 0 to 5: ball 3 gets 0, ball 8 gets 5, ball 9 gets 0 again, and ball 19 gets
			// 4.
			int n = i, perk = i < 3 ? 10 : (i - 3) % 6;
			balls.Add(Add<SuperBall>(Make("SuperBall" + i, parent), b =>
			{
				b.BallName = b.TextureName = "Ball" + n;
				// Ball 5 costs 5000 gold, needs 50000 experience and has speed 50 and precision 5.
				// Balls 0 to 2 cost nothing and need no experience.
				b.Price = n < 3 ? 0 : n * 1000;
				b.Experience = n < 3 ? 0 : n * 10000;
				b.Prezission = n;
				b.Speed = 40 + 2 * n;
				b.SpecialBallInt = perk;
				// Perk 4 combines the wind breaker, the multiplier and the strong wind breaker.
				// Perks 1, 3 and 5 each set only the time ball, double gold or bonus points flag.
				b.WindBreaker = perk == 0 || perk == 4;
				b.TimeBallBool = perk == 1;
				b.MultiplierBool = perk == 2 || perk == 4;
				b.DoubleGold = perk == 3;
				b.StrongWindBreaker = perk == 4;
				b.BonusPointsBall = perk == 5;
			}).gameObject);
		}
		return balls;
	}

	// The selection scene, and its multiplayer variant (MultiPlayer_Selection set) that starts Level2.
	static void SelectionScene(bool multiPlayer)
	{
		ClothItems();
		GameObject canvas = Make("Canvas");
		GameObject gold = Label("Gold", canvas).gameObject;
		Add<GlobalGoldScript>(gold);
		GameObject notEnoughGold = Make("NotEnoughGold", canvas, false);
		GameObject loadingScreen = Make("LoadingScreen", canvas, false);
		Material skin = new Material("Skin"), cloth = new Material("Cloth"), cloth2 = new Material("Cloth2");
		// Panel indices: 0 is the ball panel, 1 the locked-ball panel, 2 the buy border (off at
		// the start) and 3 the total stats. The code below refers to the panels by these
		// positions.
		GameObject[] panels = { Make("BallBorderUI", canvas), Make("BallBorderUI_Locked", canvas), Make("BuyBorder", canvas, false), Make("TotalStats", canvas) };
		Text[] texts = new Text[13];
		string[] names = { "Accuracy_Text", "Power_Text", "Accuracy_Text_Locked", "Power_Text_Locked", "Gold_Text", "Experience_Text",
			"NameText", "SpecialPriceText", "SpecialPlayerAccuracyText", "SpecialPowerText", "AccuracyText", "PowerText", "SpeedText" };
		// Gives the panel each text goes under: texts 0–1 under the ball panel, 2–5 (Gold and
		// Experience included) under the locked panel, 6–9 under the buy border and 10–12 under
		// total stats. The assignments below use the same positions, so names, panelOf and those
		// assignments must change together.
		int[] panelOf = { 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3 };
		for (int i = 0; i < texts.Length; i++) texts[i] = Label(names[i], panels[panelOf[i]]);
		GameObject[] borders = new GameObject[6];
		string[] borderNames = { "BallsterBorder", "FreezerBorder", "RedHotStreakBorder", "WindBreakerBorder", "GoldDiggerBorder", "DarkStormBorder" };
		// The six perk borders sit under the ball panel and start switched off.
		for (int i = 0; i < borders.Length; i++) borders[i] = Make(borderNames[i], panels[0], false);

		GameObject player = Make("Player");
		// The skin and cloth materials are the same instances given to SelectionBall below, so
		// changes made there show on this player.
		Add<MeshRenderer>(player, r => r.materials = new[] { skin, cloth });
		GameObject[] hairs = new GameObject[10];
		// Ten hair objects, each with its own material, all switched off.
		for (int i = 0; i < hairs.Length; i++) hairs[i] = Add<MeshRenderer>(Make("Hair" + i, player, false), r => r.material = new Material("Hair")).gameObject;
		GameObject glasses = Add<MeshRenderer>(Make("Glasses", player, false), r => r.material = new Material("Glasses")).gameObject;
		List<GameObject> specials = new List<GameObject>();
		for (int i = 0; i < specialPlayers.GetLength(0); i++)
		{
			int n = i;
			specials.Add(Add<SpecialPlayers>(Make(specialPlayers[i, 0], null, false), s =>
			{
				s.PlayerPrefstring = specialPlayers[n, 1];
				// Edgar (n = 0) costs 15000 shown as "15.000" with accuracy 20 and power 25. Ibra
				// (n = 7) costs 50000 shown as "50.000" with accuracy 34, power 39, cloth 12, hair
				// 8, skin 3, body 1, glasses 1 and height 191.
				s.GoldPrice = 15000 + n * 5000;
				s.GoldPriceText = (15 + n * 5) + ".000";
				s.AccuracyInt = 20 + 2 * n;
				s.PowerInt = 25 + 2 * n;
				s.ClothInt = 5 + n;
				s.HairInt = 1 + n;
				s.HairColorInt = n;
				s.SkinInt = n % 4;
				s.BodyNormalInt = n % 2;
				s.GlassesInt = n % 3;
				s.Height = 170 + 3 * n;
			}).gameObject);
		}

		GameObject totalStats = panels[3], buyBorder = panels[2];
		SelectionBall ballSelection = Add<SelectionBall>(Make("SelectionBall", canvas), s =>
		{
			// Each build of the scene makes a new "Balls" parent holding 20 new balls.
			s.AllAvaibleBalls = SuperBalls();
			s.ChangeBallMaterial = new Material("Ball");
			s.Accuracy_Text = texts[0];
			s.Power_Text = texts[1];
			s.Accuracy_Text_Locked = texts[2];
			s.Power_Text_Locked = texts[3];
			s.Gold_Text = texts[4];
			s.Experience_Text = texts[5];
			s.BallBorderUI = panels[0];
			s.BallBorderUI_Locked = panels[1];
			s.Cloth_Material = cloth;
			s.Player_Material = skin;
			s.BallsterBorder = borders[0];
			s.FreezerGO = borders[1];
			s.RedHotStreakBorder = borders[2];
			s.WindBreakerBorder = borders[3];
			s.GoldDiggerBorder = borders[4];
			s.DarkStormBorder = borders[5];
			s.WindBreaker = new Sprite();
			s.TimeBall = new Sprite();
			s.Multiplier = new Sprite();
			s.GoldDigger = new Sprite();
			s.STORMBREAKER = new Sprite();
			s.ExtraBall = new Sprite();
			s.GOldGO = gold;
			s.NotEnougGold = notEnoughGold;
			s.TotalStatsGO = totalStats;
		});
		PlayerSelection playerSelection = Add<PlayerSelection>(Make("PlayerSelection", canvas), p =>
		{
			p.Cloth_Material = new[] { cloth, cloth2 };
			p.PlayerMesh = player;
			p.HairsList = hairs;
			// The second character is a blank object that stays switched off.
			p.AllAvaibleChars = new List<GameObject> { player, Make("Player2", null, false) };
			p.SpecialPlayersL = specials;
			p.GlasseMesh = glasses;
			p.GlassesGO = glasses;
			p.TotalStatsGO = totalStats;
			p.BuyBorderGO = buyBorder;
			p.NameText = texts[6];
			p.SpecialPriceText = texts[7];
			p.SpecialPlayerAccuracyText = texts[8];
			p.PowerText = texts[9];
			p.Global_Gold_GO = gold;
			p.NotEnoughGold_GO = notEnoughGold;
		});
		// Both selectors get their own AudioSource and a PlaySingleSound with an empty clip.
		foreach (MonoBehaviour mb in new MonoBehaviour[] { ballSelection, playerSelection })
		{
			Add<AudioSource>(mb.gameObject);
			Add<PlaySingleSound>(mb.gameObject, s => s.PlaySoundClip = new AudioClip());
		}
		Add<TotalStatsWindow>(totalStats, t =>
		{
			t.PlayerSelectionScript = playerSelection;
			t.SelectionBallScript = ballSelection;
			t.AccuracyText = texts[10];
			t.PowerText = texts[11];
			t.SpeedText = texts[12];
		});

		GameObject loader = Make("LoadLevel", canvas);
		GameObject loadingCircle = Make("LoadingCircle", canvas, false);
		Add<LoadLevel>(loader, l =>
		{
			l.LoadingScreen = loadingScreen;
			l.LoadingCircle = loadingCircle;
			l.SelectionBallGO = ballSelection.gameObject;
			l.SpecialPayerGO = buyBorder;
			// This flag is the only difference between the two registered selection scenes.
			l.MultiPlayer_Selection = multiPlayer;
		});
		// When the loader's ShowGameObject runs it shows only the loading circle. The hide list is
		// empty, not null.
		Add<ShowGameObject>(loader, s => { s.ShowGameObjectGO = new[] { loadingCircle }; s.HideGameObjectsGO = new GameObject[0]; });
		// The back button uses the same loading screen object as the loader.
		Add<BackMenuScene>(Make("BackMenuScene", canvas), b => b.LoadingScreen = loadingScreen);
		SelectionBehaviours();
	}
}
