// The scenes the game loads by name, built as Unity would load them: objects, components and the
// field values an inspector would hold. Blank placeholders stand for objects only switched on and off.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Splash"] = Splash;
		Engine.Scenes["Tutorial"] = Tutorial;
		Engine.Scenes["MainMenu"] = MainMenu;
		Engine.Scenes["SelectionScene"] = () => SelectionScene(false);
		Engine.Scenes["MultiPlayerSelection"] = () => SelectionScene(true);
		Engine.Scenes["Level1"] = Level1;
		Engine.Scenes["Level2"] = Level2;
		Engine.Scenes["Training"] = () => { };
	}

	// A new object, optionally under a parent and switched off.
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(GameObject go, Action<T> init = null) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		if (init != null) init(c);
		return c;
	}

	public static Text Label(string name, GameObject parent = null, string text = "")
	{
		return Add<Text>(Make(name, parent), t => t.text = text);
	}

	static void Splash()
	{
		GameObject canvas = Make("Canvas");
		Add<PlayMovie>(Make("PlayMovie", canvas), p =>
		{
			p.InternetConnectionGO = Make("NoInternetConnection", canvas, false);
			p.LoadingScreen = Make("LoadingScreen", canvas);
			p.LoadingCircle = Make("LoadingCircle", canvas);
			p.LoadingScreenImage = Add<Image>(Make("LoadingScreenImage", canvas));
			p.NewSplashScreenIMG = new Sprite();
		});
		SplashBehaviours();
	}

	static void MainMenu()
	{
		GameObject canvas = Make("Canvas");
		LoadLevel loader = MenuMain(canvas);
		MenuOnline(canvas, loader);
	}
}
