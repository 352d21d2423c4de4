using System;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh world with empty prefs and the host's scenes registered.
public abstract class World : IDisposable
{
	protected World()
	{
		Environment.SetEnvironmentVariable("PLAYER_PREFS", null);
		Engine.Reset();
		PlayGamesPlatform.Reset();
		Scenes.Register();
	}

	public virtual void Dispose() { }

	protected static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

	// A 4 x 3 PNG in a temp file, set as the signed-in player's picture address (PLAY_GAMES_IMAGE); returns its path.
	protected static string Picture()
	{
		string png = System.IO.Path.GetTempFileName();
		System.IO.File.WriteAllBytes(png, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAADCAIAAAA7ljmRAAAAEElEQVR42mP4z8AARww4OQD1MQv13XpUDQAAAABJRU5ErkJggg=="));
		Environment.SetEnvironmentVariable("PLAY_GAMES_IMAGE", new Uri(png).AbsoluteUri);
		return png;
	}
}
