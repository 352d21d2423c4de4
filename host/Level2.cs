// Level2, the multiplayer match: the single-player match's objects (BuildMatch, run in mode 100) with the lobby
// (entry fee by swipes, the start checks), the quick match (Matchmaker through MultiplayerController and the Play
// Games room), the opponent built from its profile, the fee's coins and pot, the countdown and the board.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// The flags MultiPlayer_Opponent loads by region code; XX is the unknown flag.
	static readonly string[] FlagCodes = { "XX", "US", "GB", "DE", "FR", "ES", "IT", "NL", "AT", "CH", "BR", "AR", "MX", "TR", "PL", "RU", "JP", "CN", "IN" };

	static GameObject Sound(GameObject go)
	{
		Add<AudioSource>(go);
		Add<PlaySingleSound>(go, s => s.PlaySoundClip = new AudioClip());
		return go;
	}

	static Image Picture(string name, GameObject parent, bool active = true) { return Add<Image>(Make(name, parent, active)); }

	static void Level2()
	{
		foreach (string code in FlagCodes) Resources.Registry["Flags/" + code] = new Sprite { name = "Flags/" + code };
		for (int i = 0; i < 20; i++) Blank("Balls/Ball" + i);
		LookTextures();
		Match m = BuildMatch();
		GameObject canvas = m.Canvas, logic = m.GameLogic;
		// The match's venue (the rematch shows it again); the aim carries the target cubes, so the rematch's
		// ReCalcLocationTargets brings it back to the first station.
		m.Logic.AllLocationGO[0].SetActive(true);
		m.Logic.TargetCubesGO = m.Aim;
		GameObject mp = Make("MultiPlayer");

		// The lobby: the fee panels SwipeUI steps through, the searching view, the sign-in and gold notices.
		GameObject lobby = Make("StartScreen", canvas), loading = Make("StartLoadingScreen", canvas, false);
		GameObject modes = Sound(Make("MultiplayerGameModes", lobby)), searching = Make("SearchingWorld", lobby, false);
		GameObject back = Make("BackBtn", searching), found = Make("FoundText", searching, false);
		GameObject askMore = Make("AskSearchMore", searching, false), lost = Make("OpponentDisconnected", searching, false);
		GameObject relog = Make("Relog", lobby, false), noGold = Make("NotEnoughGold", canvas, false);
		Add<ShowGameObject>(modes, s => { s.ShowGameObjectGO = new[] { loading }; s.HideGameObjectsGO = new GameObject[0]; });
		Add<SwipeUI>(modes, s =>
		{
			s.UIAnim = Add<Animator>(Make("ModePanels", modes));
			s.MultiPlayerGO = mp;
			s.SoundGO = Sound(Make("StartSound", modes));
			s.SearchingBorder = searching;
			s.RelogGO = relog;
			s.NotEnoughGoldGO = noGold;
		});

		// The opponent: two characters (the custom one dressed from the profile), its ball, name, level, flag,
		// picture and the score it plays, shown in the in-game border.
		GameObject side = At("Player2Position", null, -1.5f, 0, -1);
		List<GameObject> opponents = new List<GameObject> { Character("Opponent0", side, logic, false), Character("Opponent1", side, logic, false) };
		foreach (GameObject o in opponents) o.GetComponent<PlayerScript>().Player2_Multiplayer_Bool = true;
		GameObject mesh = Add<MeshRenderer>(Make("OpponentMesh", opponents[0]), r => r.materials = new[] { new Material("OpponentCloth"), new Material("OpponentSkin") }).gameObject;
		GameObject[] hairs = Placeholders("OpponentHair", opponents[0], HairEXP.Length, false);
		foreach (GameObject h in hairs) Add<MeshRenderer>(h, r => r.material = new Material(h.name));
		GameObject glasses = Make("OpponentGlasses", opponents[0], false);
		Add<MeshRenderer>(glasses, r => r.material = new Material("OpponentGlasses"));
		GameObject ingame = Make("IngameBorder", canvas, false);
		GameObject board = Sound(Make("MultiPlayerWinBoard", canvas, false));
		Text addScore = Label("Player2AddScore", ingame);
		Add<Animator>(addScore.gameObject);

		Sound(mp);
		Add<ShowGameObject>(mp, s => { s.ShowGameObjectGO = new[] { searching }; s.HideGameObjectsGO = new GameObject[0]; });
		Add<MultiPlayer_Modes>(mp);
		Add<Ingame_Login>(mp, l =>
		{
			l.G_Play_Image = Picture("G_Play_Image", canvas);
			l.G_Play_Image3 = Picture("ScoreBoardAvatar", ingame);
			l.PlayerName_Text = Label("PlayerName", canvas);
			l.PlayerScoreBoard_Text = Label("ScoreBoardName", ingame);
		});
		Text player2Board = Label("Player2ScoreBoardName", ingame);
		Add<MultiPlayer_Opponent>(mp, o =>
		{
			o.enabled = false;
			o.AllAvaibleChars = opponents;
			o.PlayerMesh = mesh;
			o.HairsList = hairs;
			o.GlasseMesh = o.GlassesGO = glasses;
			o.G_Play_Image_Player2 = Picture("Player2Avatar", canvas, false);
			o.G_Play_Image_Player4 = Picture("Player2ScoreBoardAvatar", ingame);
			o.Player2BallMaterial = new Material("Player2Ball");
			o.Player2ScoreBoardName = player2Board;
			o.Player2NameText = Label("Player2Name", canvas);
			o.Player2_LevelText2 = Label("Player2Level", canvas);
			o.Player2FlagImage2 = Picture("Player2Flag", canvas);
			o.MultiPlayer_WinBoard_GO = board;
			o.Player2_Score_Text = Label("Player2Score", ingame, "0");
			o.Player2_Multiplier_Text = Label("Player2Multiplier", ingame, "x1");
			o.Player2_Arrows = Placeholders("Player2Arrow", ingame, 5, false);
			o.Add_Score_text_player2 = addScore;
		});

		// The entry fee paid in coins on both sides into the pot; the pot's clip counts it up (addGold).
		GameObject Pile(string name)
		{
			GameObject pile = Make(name, canvas, false);
			Add<GoldCoinsMultiplayer>(pile, g => { g.GoldCoins = Placeholders(name + "Coin", pile, 8, false); g.GoldText = Label(name + "Text", pile); });
			return pile;
		}
		GameObject pot = Make("BigGold", canvas, false);
		GameObject potText = Sound(Label("BigGoldText", pot).gameObject);
		Add<addGold>(potText, a => { a.StartCalcBool = true; a.GoldTextGO = potText; });
		Add<addGold>(pot, a => a.GoldTextGO = potText);
		Animator potClip = Add<Animator>(pot, a => a.defaultState = "BigGold");
		for (int i = 1; i <= 19; i++) potClip.AddClipEvent("BigGold", 0.175f * i, "ADDGOLD");

		GameObject flag = Make("MyFlag", canvas);
		Add<CountryDetection1>(flag);
		Add<Matchmaker>(mp, k =>
		{
			k.enabled = false;
			k.GameLogicGO = logic;
			k.MultiplayerGameModesGO = modes;
			k.SearchingWorldGO = searching;
			k.MyFlagGO = flag;
			k.Player2ScoreBoardText = player2Board;
			k.BGSound = Make("BGSound", null, false);
			k.Musicloopsound = Make("MusicLoop");
			k.AdsGO = m.Commercial;
			k.StartScreenGO = lobby;
			k.StartLoadingScreenGO = loading;
			k.ShowAskSearhMore = askMore;
			k.BackBtnGO = back;
			k.ShowDiscoonectBorderGO = Make("DisconnectBorder", canvas, false);
			k.Player1GoldCoinsGO = Pile("Player1GoldCoins");
			k.Player2GoldCoinsGO = Pile("Player2GoldCoins");
			k.BigGOldGO = pot;
			k.FindSoundGO = Sound(Make("FindSound", lobby));
			k.FaundTextGO = found;
			k.DisconnectOppponent = lost;
		});
		Add<MultiPlayer_Start>(mp, s => { s.NotEnoughGOldGO = noGold; s.WinboardGO = board; s.IngameBorderGO = ingame; s.MainCamGO = logic; });

		// The countdown: the camera's start clip hands over to Start_MultiPlayer_GameNow.
		Add<AudioSource>(logic);
		logic.GetComponent<Animator>().AddClipEvent("MultiPlayerStartCam", 3, "Start_MultiPlayer_GameNow");
		Add<StartMultiPlayerGame>(logic, s =>
		{
			s.AllAvaibleChars = m.Players.ToList();
			s.AllAvaibleChars_Player2 = opponents.ToList();
			s.StartCounterImage = Picture("StartCounter", canvas, false);
			s.StartImages = new[] { new Sprite(), new Sprite(), new Sprite() };
			s.BeepSound1 = new AudioClip();
			s.BeepSound2 = new AudioClip();
			s.BeepSound3 = new AudioClip();
			s.GoSound = new AudioClip();
			s.MatchMakerGO = mp;
			s.Ingame_Border_GO = ingame;
		});
		m.Logic.MatchMakerGO = mp;
		m.Logic.WinBoard_MultiPlayerGO = board;

		// The board: both players' points, shots, hits and accuracy, and the gold won.
		string[] stats = { "TotalPoints", "TotalShots", "TotalHits", "Percentage" };
		Text[] p1 = stats.Select(n => Label("P1" + n, board)).ToArray(), p2 = stats.Select(n => Label("P2" + n, board)).ToArray();
		Add<MultiPlayer_winBoard>(board, w =>
		{
			w.CashSound = new AudioClip();
			w.TotalPointsText_Player1 = p1[0]; w.TotalShotsText_Player1 = p1[1]; w.TotalHitsText_Player1 = p1[2]; w.PercentageText_Player1 = p1[3];
			w.TotalPointsText_Player2 = p2[0]; w.TotalShotsText_Player2 = p2[1]; w.TotalHitsText_Player2 = p2[2]; w.PercentageText_Player2 = p2[3];
			w.GoldText = Label("WinGoldText", board);
			w.MultiPlayerGO = mp;
		});
	}
}
