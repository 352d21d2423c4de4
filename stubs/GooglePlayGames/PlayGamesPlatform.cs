// Stand-in for Google Play Games' platform: signs in the player named by PLAY_GAMES_USER, keeps achievements and scores, runs a mirrored real-time room.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;

		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		// The configuration only asks for saved games, which the stand-in has not; once there is an instance, the call is ignored.
		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			if (instance == null)
				instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		// A fresh world (for tests): no platform, nobody signed in, nothing kept, no room.
		public static void Reset()
		{
			instance = null;
			Social.Active = null;
		}

		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		string imageUrl;

		PlayGamesPlatform()
		{
			user.platform = this;
			RealTime = new RealTimeMultiplayerClient(user);
		}

		public ILocalUser localUser { get { return user; } }

		public RealTimeMultiplayerClient RealTime { get; private set; }

		// Signs in the player named by PLAY_GAMES_USER, with the picture address PLAY_GAMES_IMAGE (none: empty); with no player, sign-in fails as when the player cancels.
		public void Authenticate(Action<bool> callback, bool silent)
		{
			if (!user.authenticated)
			{
				string name = Environment.GetEnvironmentVariable("PLAY_GAMES_USER");
				imageUrl = Environment.GetEnvironmentVariable("PLAY_GAMES_IMAGE") ?? string.Empty;
				if (!string.IsNullOrEmpty(name))
					user.SignIn(name, imageUrl);
			}
			callback(user.authenticated);
		}

		public bool IsAuthenticated() { return user.authenticated; }

		public void SignOut() { user.SignOut(); }

		// No server asks for an id token here, so a signed-in player's token is empty.
		public string GetToken() { return user.authenticated ? string.Empty : null; }

		public string GetUserImageUrl() { return user.authenticated ? imageUrl : null; }

		// Progress only grows, as on the real service.
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (!user.authenticated) { callback(false); return; }
			double old;
			if (!achievements.TryGetValue(achievementID, out old) || progress > old)
				achievements[achievementID] = progress;
			callback(true);
		}

		// A leaderboard keeps the player's best score.
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!user.authenticated) { callback(false); return; }
			long old;
			if (!scores.TryGetValue(board, out old) || score > old)
				scores[board] = score;
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			if (!Shows("achievements")) return;
			foreach (KeyValuePair<string, double> a in achievements.OrderBy(a => a.Key, StringComparer.Ordinal))
				Debug.Log("[play games]   " + a.Key + " " + a.Value.ToString(CultureInfo.InvariantCulture) + "%");
		}

		public void ShowLeaderboardUI()
		{
			if (!Shows("leaderboards")) return;
			foreach (KeyValuePair<string, long> s in scores.OrderBy(s => s.Key, StringComparer.Ordinal))
				Debug.Log("[play games]   " + s.Key + " " + s.Value);
		}

		bool Shows(string what)
		{
			if (!user.authenticated)
			{
				Debug.Log("[play games] " + what + ": not signed in");
				return false;
			}
			Debug.Log("[play games] " + what + " of " + user.userName + ":");
			return true;
		}
	}

	// The player's name is also its id; before sign-in both are empty.
	class PlayGamesLocalUser : ILocalUser
	{
		internal PlayGamesPlatform platform;

		internal PlayGamesLocalUser()
		{
			SignOut();
		}

		public string userName { get; private set; }
		public string id { get; private set; }
		public Texture2D image { get; private set; }
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback) { platform.Authenticate(callback, false); }

		internal void SignIn(string name, string imageUrl)
		{
			userName = id = name;
			// A blank picture of avatar size; none for a player without a picture address, as before a picture has loaded.
			image = imageUrl == string.Empty ? null : new Texture2D(96, 96);
			authenticated = true;
		}

		internal void SignOut()
		{
			userName = id = string.Empty;
			image = null;
			authenticated = false;
		}
	}
}
