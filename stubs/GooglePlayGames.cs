// Stand-in for Google Play Games: sign-in always succeeds; the leaderboard keeps the scores reported in this run
// and says on the console what it was asked.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static bool DebugLogEnabled;

		private List<long> scores = new List<long>();

		public static void Activate() {
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform();
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) {
			Console.WriteLine("games: signed in");
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			scores.Add(score);
			Console.WriteLine("games: score " + score + " reported to " + board);
			callback(true);
		}

		public void ShowLeaderboardUI(string board) {
			Console.WriteLine("games: leaderboard " + board + ": " + string.Join(", ", scores.OrderByDescending(s => s)));
		}
	}
}
