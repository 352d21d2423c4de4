// Level1, the single-player match, and Tutorial. BuildMatch makes what the match's game logic uses (the
// camera with StartScript, ShootScript and MouseSwipe, the ball, the target stations, the players, venue,
// weather, wind, fans and HUD), so Level2 can build the same match and add its own parts.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The match objects a scene builder wires further.
	internal class Match
	{
		public GameObject Canvas, GameLogic, Ball, Aim, PlayerPosition, Commercial, Loading;
		public List<GameObject> Players;
		public StartScript Logic;
	}

	static GameObject At(string name, GameObject parent, float x, float y, float z, bool active = true)
	{
		GameObject go = Make(name, parent, active);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		return Add<BoxCollider>(go, c => { c.size = size; c.isTrigger = trigger; });
	}

	static GameObject With<T>(GameObject go) where T : Component, new()
	{
		Add<T>(go);
		return go;
	}

	// A solid object whose hits sound (HitScript plays it).
	static GameObject Sounding(GameObject go, Vector3 size)
	{
		Box(go, size, false);
		Add<AudioSource>(go);
		Add<HitSound>(go, h => h.Impact = new AudioClip());
		return go;
	}

	// The floor the ball rests on, and the ball (layer 10, as SlowDown expects) with its visual child.
	static GameObject Pitch(out GameObject visual, out GameObject floor)
	{
		floor = At("Floor", null, 0, -0.5f, -15);
		floor.tag = "Envoirement";
		Sounding(floor, new Vector3(40, 1, 70));
		GameObject ball = At("Ball", null, 0, 0.15f, 0);
		ball.layer = 10;
		Add<Rigidbody>(ball);
		Box(ball, Vector3.one * 0.3f, false);
		Add<TrailRenderer>(ball);
		Add<projectileTargeter>(ball);
		Add<HitScript>(ball);
		Add<ShadowProjector>(ball);
		visual = With<Animator>(Make("VisualBall", ball));
		return ball;
	}

	// The camera that carries the game logic.
	static GameObject GameLogic()
	{
		GameObject logic = At("GameLogic", null, 0, 1.6f, 3);
		logic.tag = "MainCamera";
		Add<Camera>(logic);
		Add<Animator>(logic);
		return logic;
	}

	static GameObject BonusSound()
	{
		GameObject go = With<AudioSource>(Make("BonusSound"));
		Add<PlaySingleSound>(go, s => s.PlaySoundClip = new AudioClip());
		return go;
	}

	// A target station: Spawn the board behind (it slows the ball), Target the point aimed at, HitBox the
	// scoring trigger on layer 11 (HitScript calls its ExtraBonus).
	static GameObject Station(string n, GameObject parent, float x, float z, GameObject logic, GameObject bonusSound, out GameObject target)
	{
		GameObject spawn = At("Spawn" + n, parent, x, 1, z);
		Add<BoxCollider>(spawn, c => { c.isTrigger = true; c.center = new Vector3(0, 0, -0.6f); c.size = new Vector3(2, 2, 0.3f); });
		Add<SlowDown>(spawn);
		target = At("Target" + n, parent, x, 1, z);
		GameObject hit = At("HitBox" + n, parent, x, 1, z);
		hit.layer = 11;
		Box(hit, new Vector3(1.5f, 1.2f, 0.6f), true);
		Add<AudioSource>(hit);
		Add<HitSound>(hit, h => h.Impact = new AudioClip());
		Add<ExtraBonus>(hit, e => { e.ScoreGO = logic; e.ExtraGameBonusSoundGO = bonusSound; });
		spawn.tag = "Spawns";
		target.tag = "Targets";
		hit.tag = "ExtraPoints";
		return hit;
	}

	// A player character: its kick clips launch the ball and end the kick, its victory and defeat clips
	// sound and bring up the board.
	internal static GameObject Character(string name, GameObject parent, GameObject logic, bool active)
	{
		GameObject go = Make(name, parent, active);
		Animator anim = Add<Animator>(go);
		Add<AudioSource>(go);
		Add<MeshRenderer>(go, r => r.material = new Material(name + "Cloth"));
		Add<PlayerScript>(go, p => { p.PlayerAnim = anim; p.ShootScript = logic; p.LoosingSound = new AudioClip(); p.CheeringSound = new AudioClip(); });
		foreach (string kick in new[] { "ShootBool", "ShootBoolRight" })
		{
			anim.AddClipEvent(kick, 0.3f, "ShootBallAnimation");
			anim.AddClipEvent(kick, 0.8f, "EndOfAnimation");
		}
		foreach (string end in new[] { "VictoryJump2", "WinAnimation", "DefeatAnimation" })
		{
			anim.AddClipEvent(end, 0.5f, end == "DefeatAnimation" ? "PlayLoosingSound" : "PlayWinningSound");
			anim.AddClipEvent(end, 2, "SendAnimationWinBoard");
		}
		return go;
	}

	static GameObject Wind(GameObject ball)
	{
		GameObject wind = At("Wind", null, 0, 3, -16);
		Box(wind, new Vector3(12, 6, 28), true);
		Add<WindScript>(wind, w =>
		{
			w.BallGO = ball;
			w.DirWind0 = Vector3.right;
			w.DirWind1 = -Vector3.right;
			w.DirWind2 = Vector3.right * 2;
			w.DirWind3 = -Vector3.right * 2;
		});
		return wind;
	}

	// A points popup whose clip shows the new score (SendPointsBack.AddPoints).
	static GameObject Points(string name, GameObject canvas, GameObject logic, string clip)
	{
		GameObject go = Label(name, canvas).gameObject;
		Add<SendPointsBack>(go, p => p.GameLogicGO = logic);
		Add<Animator>(go).AddClipEvent(clip, 0.5f, "AddPoints");
		return go;
	}

	internal static Match BuildMatch()
	{
		Match m = new Match();
		GameObject canvas = m.Canvas = Make("Canvas");
		GameObject visual, floor, ball = m.Ball = Pitch(out visual, out floor);
		GameObject logic = m.GameLogic = GameLogic();
		m.Loading = Make("LoadingScreen", canvas, false);

		// Nine stations in three rows ahead of the ball (the shot goes toward -z), 12, 17 and 22 away, one
		// straight ahead and one 2 to each side in each row.
		GameObject bonusSound = BonusSound(), stations = Make("TargetStations"), target;
		for (int i = 0; i < 9; i++) Station(i.ToString(), stations, 2 * (i % 3 - 1), -12 - 5 * (i / 3), logic, bonusSound, out target);
		// The aim MouseSwipe spreads its aim points around; StartScript brings TargetCubes (and so the aim)
		// to the first station and the aim to each next one.
		GameObject cubes = Make("TargetCubes"), aim = m.Aim = Make("Aim", cubes);

		GameObject players = m.PlayerPosition = At("PlayerPosition", null, 0.7f, 0, 0.3f);
		Add<ShadowProjector>(players);
		m.Players = new List<GameObject> { Character("Player0", players, logic, false), Character("Player1", players, logic, false) };
		Add<Your_Player_Ingame>(players, y => y.AllAvaibleChars = m.Players.ToList());
		GameObject wind = Wind(ball), strongWind = Make("StrongWind", null, false), dust = Make("Dust", null, false);

		// Venues by StartScript's index; the challenge venues hold the obstacles RandomPositions switches.
		string[] venues = { "Office", "Gym", "SignChallenge", "TrashChallenge", "BarrelChallenge", "WheelChallenge", "Garage", "Bathroom" };
		GameObject[] locations = venues.Select(v => Make(v, null, false)).ToArray();
		List<GameObject> Obstacles(int venue, string name)
		{
			return Enumerable.Range(0, 3).Select(i =>
			{
				GameObject o = Sounding(At(name + i, locations[venue], i % 2 == 0 ? 3 : -3, 0.5f, -10 - 4 * i), Vector3.one);
				o.tag = "GameObjects";
				return o;
			}).ToList();
		}

		Text timer = Label("TimerText", canvas), score = Label("ScoreText", canvas, "0"), multiplier = Label("MultiplierText", canvas);
		GameObject ice = With<AudioSource>(Make("IceTime"));
		Add<GameSounds>(ice, s => { s.StartSound = new AudioClip(); s.EndSound = new AudioClip(); s.IceTimeSound = new AudioClip(); s.EndBeepSound = new AudioClip(); });
		Add<IceTimeScript>(ice, s => { s.IceTimeUIGO = Make("IceTimeUI", canvas, false); s.StartGameGO = logic; });
		GameObject commercial = m.Commercial = Make("Commercial", canvas);
		Add<MyBannerAds>(commercial);
		Add<CommercialOn>(commercial, c => c.MyBannerCom = commercial);
		GameObject[] fans = Placeholders("Fan", null, 3, true);
		foreach (GameObject fan in fans) { Add<Animator>(fan); Add<FansRandomAnim>(fan, f => f.IntervallTime = 2); }

		m.Logic = Add<StartScript>(logic, s =>
		{
			s.AllAvaibleChars = m.Players.ToList();
			s.StartBtnGO = Make("StartBtn", canvas);
			s.TimerText = timer;
			s.ScoreText = score;
			s.MultiPlayerText = multiplier;
			s.BallGO = ball;
			s.AllLocationGO = locations;
			s.ExtraBallImage = With<Animator>(Make("ExtraBallImage", canvas));
			s.Dust_GO = Make("GymDust", null, false);
			s.RotationBallGO = With<Animator>(Make("RotationBall", ball));
			s.TargetCubesGO = cubes;
			s.TargetGO = aim;
			s.PlayerLeftPos = At("PlayerLeftPos", null, -0.7f, 0, 0.3f);
			s.PlayerRightPos = players;
			s.IceTimeGO = ice;
			s.MultiPlayerProgress = Placeholders("MultiplierProgress", canvas, 5, false);
			s.WindGO = wind;
			s.WindUIGO = With<Animator>(Make("WindUI", canvas, false));
			s.NormalWindSound = With<AudioSource>(Make("NormalWindSound", null, false));
			s.StrongWindGO = strongWind;
			s.ExtraDustGO = Make("ExtraDust", null, false);
			s.EarnedPointsGO = Points("EarnedPoints", canvas, logic, "PointsEarnedAnimation");
			s.ExtraEarnedPointsGO = Points("ExtraEarnedPoints", canvas, logic, "ExtraPointsEarned");
			s.Fans = fans;
			s.FloorGO = floor;
			s.ASKExtraTimeBorderGO = Make("AskExtraTime", canvas, false);
			s.ASKExtraBallBorderGO = Make("AskExtraBall", canvas, false);
			s.CommercialGO = commercial;
		});
		// Shooting waits for the countdown (StartScript.StartGame2 enables it).
		Add<ShootScript>(logic, s =>
		{
			s.enabled = false;
			s.TargetPos = new[] { aim };
			s.Speed = 15;
			s.Ball = s.BallGO = ball;
			s.TargetGO2 = aim;
			s.VisualBallGO = visual;
			s.WindGO = wind;
			s.SandParticleGO = With<ParticleSystem>(Make("SandParticle", null, false));
			s.AllAvaibleChars = m.Players.ToList();
		});
		Add<MouseSwipe>(logic, s => { s.enabled = false; s.Ball = ball; s.TargetGO = aim; });
		Add<ReplayCams>(logic, r => { r.FollowBallGO = ball; r.distance = 1; r.Offset = new Vector3(0, 0.5f, 0); });
		Add<RandomPositions>(logic, r =>
		{
			r.SignSGroup = Obstacles(2, "Sign");
			r.TrashGrous = Obstacles(3, "TrashCan");
			r.BarelGroup = Obstacles(4, "Barrel");
			r.WheelGroup = Obstacles(5, "Wheel");
		});

		GameObject venue = Make("Location");
		foreach (string n in new[] { "1", "2", "3", "4" })
			foreach (string path in new[] { "Sky/SKY", "Sky/SKYNight", "Floor/Sand", "Floor/SandSunSet" }) Blank(path + n);
		Add<LocationScript>(venue, l =>
		{
			l.SkyMaterial = new Material("Sky");
			l.FloorMaterial = new Material("Floor");
			l.DustGO = dust;
			l.SkySnowGO = Make("SkySnow", venue, false);
			l.SkyNormalGO = Make("SkyNormal", venue, false);
			l.SnowLight1 = Make("SnowLight1", venue, false);
			l.SnowLight2 = Make("SnowLight2", venue, false);
			l.DaySun = Placeholders("DaySun", venue, 4, false);
			l.DaySunSet = Placeholders("DaySunSet", venue, 4, false);
		});
		GameObject weather = Make("Weather");
		Add<WeatherScript>(weather, w =>
		{
			w.DayGOs = Placeholders("DayLight", weather, 1, false);
			w.SunSetGOs = Placeholders("SunsetLight", weather, 1, false);
			w.LightningBoltGOs = Placeholders("LightningBolt", weather, 2, false).Select(With<ParticleSystem>).ToArray();
			w.LightsOfBolGO = Placeholders("BoltLight", weather, 4, false).Select(With<Animator>).ToArray();
			w.End_Start_GO_NIGHT = Placeholders("NightStart", weather, 1, true);
			w.End_Start_GO_DAY = Placeholders("DayStart", weather, 1, true);
			w.Cloth_Material = m.Players.Select(p => p.GetComponent<MeshRenderer>().material).ToArray();
			w.BallGO = ball;
			w.PlayerGO = players;
			w.StrongWindGO = strongWind;
			w.Normal_Rain_GO = Make("Rain", weather, false);
			w.Dust_GO = dust;
		});

		// The pause menu (options) and the way out.
		GameObject options = Make("Options", canvas);
		Add<OptionMenu>(options, o =>
		{
			o.GameLogic = logic;
			o.FPSGO = Make("FPS", options, false);
			o.FPS_Text = Label("FPSText", options);
			o.LightShadow = Make("LightShadow", null, false);
			o.Light = Make("Light");
			o.Shadow_Text = Label("ShadowText", options);
			o.SoundGO = Make("Sound", options);
			o.Sound_Text = Label("SoundText", options);
		});
		Add<IngameGoOut>(Make("IngameGoOut", canvas), g => { g.GameLogicGO = logic; g.LoadingScreen = m.Loading; });
		MatchBehaviours(m);
		return m;
	}

	static void Level1()
	{
		Match m = BuildMatch();
		GameObject canvas = m.Canvas;
		StartScript st = m.Logic;

		// The countdown (the start button calls StartScene.StartGame); once it runs the start banner is
		// due again (ResetTargetScore).
		GameObject starter = With<AudioSource>(Make("StartScene"));
		Image counter = Add<Image>(Make("StartCounter", canvas, false));
		Add<ResetTargetScore>(counter.gameObject);
		Add<StartScene>(starter, s =>
		{
			s.AllAvaibleChars = m.Players.ToList();
			s.StartCounterImage = counter;
			s.StartImages = new[] { new Sprite(), new Sprite(), new Sprite() };
			s.BeepSound1 = new AudioClip();
			s.GoSound = new AudioClip();
			s.MainCamGO = s.GameLogicGO = m.GameLogic;
			s.DestroyGO = new GameObject[0];
		});
		Add<GameModes>(Make("GameModes", canvas), g =>
		{
			g.UI_Ball = Make("UIBall", canvas, false);
			g.UI_Timer = Make("UITimer", canvas, false);
			g.Level_Text = Label("LevelText", canvas);
			g.ScoreText = Label("StageScoreText", canvas);
			g.Next_Score_Text = Label("NextScoreText", canvas);
			g.TargetScoreGO = Make("TargetScorePanel", canvas, false);
			g.PlayerGO = starter;
		});

		// The target-score mode's first-time banner.
		GameObject intro = st.TargetModeGO = Make("TargetModeBanner", canvas, false);
		Add<SetObjectInactiv>(intro);
		Add<StartBannerScript>(intro, b => { b.Level_Text = Label("IntroLevelText", intro); b.Score_Text = Label("IntroScoreText", intro); b.Next_Target_Text = Label("IntroNextText", intro); });

		// The board after a timed or ball match: Retry, Quit, and the multiplayer start.
		GameObject board = st.WinBoardGO = With<AudioSource>(Make("WinBoard", canvas, false));
		Add<WinBoard>(board, w =>
		{
			w.GameLogicGO = m.GameLogic;
			w.HightScoreGO = With<Animator>(Make("HighScore", board, false));
			w.CashSound = new AudioClip();
			w.TotalPointsText = Label("TotalPoints", board);
			w.TotalShotsText = Label("TotalShots", board);
			w.TotalHitsText = Label("TotalHits", board);
			w.PercentageText = Label("Percentage", board);
			w.ExperienceText = Label("ExperienceText", board);
			w.GoldText = Label("GoldText", board);
			w.CommercialGO = m.Commercial;
		});
		Add<LoadMultiPlayerLevel>(board, l => l.LoadingScreen = m.Loading);

		// The target-score stage's end: NEXT or RETRY reloads without the start banner; reset; gold.
		GameObject banner = st.TargetScoreEnd_Banner = Make("TargetScoreEndBanner", canvas, false);
		Add<NoTargetScoreOnStart>(banner);
		st.TargetScoreEnd_Banner_Level_Text = Label("BannerStageText", banner);
		st.TargetScoreEnd_Banner_Score_Text = Label("BannerScoreText", banner);
		st.TargetScoreEnd_Banner_Next_Score_Text = Label("BannerNextScoreText", banner);
		st.TargetScoreEnd_Banner_Retry_Next_Btn_Text = Label("RetryNextText", banner);
		st.TargetScore_Gold_Text = Add<Text>(Make("BannerGoldText", banner, false));
		st.GoldAnimation_Text = Make("GoldAnimation", banner, false);
		st.ResetBanner = With<ResetTargetMode>(Make("ResetBanner", banner, false));
		st.Taret_Score_Final_end_Banner = Make("TargetModeFinished", banner, false);

		// The rewarded video for extra time and an extra ball: the video button of the ask borders (AskExtraTime,
		// AskExtraBall); their no-thanks buttons are GameLogic's DontGotExtraTime and DontGotExtraBall.
		Add<UnityTestAd>(Make("ADS", canvas), u => { u.IngameComOn = true; u.StartGO = m.GameLogic; u.RollBorderGO = Make("RollBorder", canvas, false); });
		Level1Behaviours(m);
	}

	// The tutorial: three shots through MouseSwipe.YEH(power) at one target, led by TutorialScript.
	static void Tutorial()
	{
		GameObject canvas = Make("Canvas");
		GameObject visual, floor, ball = Pitch(out visual, out floor);
		GameObject logic = GameLogic(), aim;
		GameObject hit = Station("", null, 0, -15, logic, BonusSound(), out aim);
		hit.GetComponent<ExtraBonus>().TutorialBool = true;
		GameObject player = Character("Player", At("PlayerPosition", null, 0.7f, 0, 0.3f), logic, true);
		TutorialScript tutorial = Add<TutorialScript>(With<AudioSource>(Make("TutorialScript", canvas)), t =>
		{
			t.HandsGO = Placeholders("Hand", canvas, 2, true);
			t.Interaction1GO = Make("Interaction1", canvas);
			t.Interaction2GO = Make("Interaction2", canvas, false);
			t.Interaction3GO = Make("Interaction3", canvas, false);
			t.YesSound = new AudioClip();
			t.YouGotItSound = new AudioClip();
		});
		Add<StartScript>(logic, s => { s.TutorialBool = true; s.BallGO = ball; s.TutorialScript = tutorial; s.TimerText = Add<Text>(Make("TimerText", canvas, false)); });
		Add<ShootScript>(logic, s =>
		{
			s.TutorialBool = true;
			s.Ball = s.BallGO = ball;
			s.TargetPos = new[] { aim };
			s.TargetGO2 = aim;
			s.Speed = 15;
			s.PlayerGO = player;
			s.VisualBallGO = visual;
			s.WindGO = Wind(ball);
			s.Tutorial_Script = tutorial;
			s.TutorialBonusGO = hit;
		});
		Add<MouseSwipe>(logic, s => { s.enabled = false; s.TutorialBool = true; s.Ball = ball; s.TargetGO = aim; });
		Add<ReplayCams>(logic, r => r.FollowBallGO = ball);

		// The three hint pages Tutorial.StartIt cycles.
		GameObject pages = Make("TutorialPages", canvas);
		Add<global::Tutorial>(pages, t =>
		{
			t.Pictures = Placeholders("Picture", pages, 3, false);
			t.Texts = Placeholders("Hint", pages, 3, false);
			t.AnimationGO = Placeholders("HintAnimation", pages, 3, false);
			t.CounterText = Placeholders("Counter", pages, 3, false);
		});
		TutorialBehaviours(pages);
	}
}
