// The game's small behaviours where its scenes use them: loading circles (JustArrows) and loading screens
// (loadingScreen, the chosen ball) in every scene, the match's frame-rate readout, fans and target papers,
// Level1's trajectory preview (key 1), trick animation (key 2) and gold text, the menu's fitting to the screen,
// turning shop ball and not-enough-gold popups, and the tutorial's jumping targets.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The seven arrows a loading animation lights in turn.
	static GameObject[] Arrows(GameObject parent) { return Placeholders("Arrow", parent, 7, false); }

	static void Loading(GameObject screen, GameObject circle, Canvas canvas)
	{
		Add<loadingScreen>(screen, l => { l.Arrows = Arrows(screen); l.CanvasGO = canvas; l.NoCanvasChange = canvas == null; });
		if (circle != null) Add<JustArrows>(circle, j => j.Arrows = Arrows(circle));
	}

	static void SplashBehaviours()
	{
		PlayMovie p = Object.FindObjectOfType<PlayMovie>();
		Loading(p.LoadingScreen, p.LoadingCircle, null);
	}

	static void MatchBehaviours(Match m)
	{
		Add<HUDFPS>(Label("HUDFPS", m.Canvas).gameObject);
		Loading(m.Loading, null, null);
		// The fans stand beside the pitch, turn to the ball and cheer in their cheering clips.
		for (int i = 0; i < m.Logic.Fans.Length; i++)
		{
			GameObject fan = m.Logic.Fans[i];
			fan.transform.position = new Vector3(i % 2 == 0 ? -8 : 8, 0, -4 * i);
			foreach (string clip in new[] { "ArmWave", "Yelling", "HandsUp", "Clapping" }) fan.GetComponent<Animator>().AddClipEvent(clip, 0.2f, "CheeringSoundFunc");
			Add<AudioSource>(fan);
			Add<FanSoundGO>(fan, f => { f.Cheering = new AudioClip { name = "Cheering" }; f.Boo = new AudioClip { name = "Boo" }; });
			Add<LookAtScript>(fan, l => { l.LookAtGO = m.Ball; l.RotationGO = Make(fan.name + "Gaze", fan); l.LookBool = true; });
		}
		// A hit target's paper flies (ExtraBonus plays it, ShootScript resets it); its clip starts the second paper's.
		// The papers stand apart from the hit box, which a hit switches off.
		ShootScript shoot = m.GameLogic.GetComponent<ShootScript>();
		foreach (ExtraBonus bonus in Object.FindObjectsOfType<ExtraBonus>())
		{
			GameObject paper = Make("Paper" + bonus.name.Substring(6)), second = Make("SecondPaper" + bonus.name.Substring(6));
			Add<Animator>(second).enabled = false;
			bonus.GOAnimC = Add<Animator>(paper);
			bonus.GOAnimC.AddClipEvent("PlayAnimation", 0.5f, "AcitvateSecondObject");
			Add<PaperAnimation>(paper, p => p.SecondGO = second);
			shoot.AnimatorGOs.Add(paper);
		}
	}

	static void Level1Behaviours(Match m)
	{
		// The trajectory preview: a ball beside the match's, its markers along the arc, its shot on key 1.
		GameObject preview = At("Trajectory", null, -3, 0.15f, 0);
		Add<Rigidbody>(preview);
		Box(preview, Vector3.one * 0.3f, false);
		Add<Trajectory>(preview, t =>
		{
			t.speed = 20;
			t.ShootAngle = 0.5f;
			t.EndPosGO = m.Aim.transform;
			t.projectile = Make("TrajectoryMarker", Make("Prefabs", null, false));
			t.TargeterGO = m.Ball;
		});
		// Key 2: the ball's trick and the player's.
		Add<AwesomeAnimation>(m.PlayerPosition, a => { a.PlayerGO = m.Players[0]; a.BallGO = m.GameLogic.GetComponent<ShootScript>().VisualBallGO; });
		GameObject gold = m.Logic.GoldAnimation_Text;
		Add<GoldTextAnim>(gold, g => g.Gold_Text = Label("GoldAnimationText", gold));
		Add<Animator>(gold, a => a.defaultState = "GoldAnimation").AddClipEvent("GoldAnimation", 0.5f, "AddGold");
	}

	static void MenuBehaviours(GameObject canvas, LoadLevel loader)
	{
		// The menu keeps its designed width on any screen, and the player its size.
		GameObject cam = GameObject.Find("Main Camera");
		Add<reziseSceene>(cam, r => { r.SetUpX = 720; r.SetUpY = 1280; });
		Add<ReScaleGO>(cam, r => r.RescaleGOS = new[] { GameObject.Find("Player") });
		Loading(loader.LoadingScreen, null, Add<Canvas>(canvas));
		BuyBallScript shop = Object.FindObjectOfType<BuyBallScript>();
		Add<HideAfterSomeTime>(shop.NotEnoughGold_GO);
		Add<ActRotatorExample>(Add<MeshRenderer>(Make("ShopBall", shop.GeneralBallGO), r => r.material = shop.ChangeBallMaterial).gameObject);
	}

	static void SelectionBehaviours()
	{
		LoadLevel loader = Object.FindObjectOfType<LoadLevel>();
		SelectionBall balls = Object.FindObjectOfType<SelectionBall>();
		GameObject screen = loader.LoadingScreen;
		Loading(screen, loader.LoadingCircle, null);
		foreach (GameObject b in balls.AllAvaibleBalls) Blank("Balls/" + b.GetComponent<SuperBall>().TextureName);
		Add<LoadingScreenBall>(screen, l =>
		{
			l.AllAvaibleBalls = balls.AllAvaibleBalls;
			l.ChangeBallMaterial = Add<MeshRenderer>(Make("LoadingBall", screen), r => r.material = new Material("LoadingBall")).material;
		});
		Add<HideAfterSomeTime>(balls.NotEnougGold);
	}

	// The first hint page's animation: three targets light up in turn.
	static void TutorialBehaviours(GameObject pages)
	{
		GameObject jump = pages.GetComponent<global::Tutorial>().AnimationGO[0];
		Add<TargetJumps>(jump, t => t.Targets = Placeholders("JumpTarget", jump, 3, false));
	}
}
