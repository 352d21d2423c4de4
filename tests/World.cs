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
}
