/*
 * Runs Program.Main on scripted console input and checks the lines it printed and the objects it
 * left in GameObject.all. Play redirects both console streams, and the Engine.Reset that Main
 * makes lets one test call Play more than once. Live and Camera.main then read the scene of the
 * last call only. Most checks look at status lines, which Run prints after each command, or at the
 * stubs' console messages.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so every test runs here, one at a time, from the program's start.
public class GameTests {
	// Scores 3, then misses three times: the drops run out.
	const string GameOver = "click Play;wait 4;tap;hit Head;wait 1;tap;hit Ground;wait 1;tap;hit Ground;wait 1;tap;hit Ground;";

	// Runs the program on the commands (split by ';') and gives back what it printed, a line each.
	static string[] Play(string commands) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Input runs out after the last command, so ReadLine gives null and Main returns.
		Console.SetIn(new StringReader(commands.Replace(';', '\n')));
		Program.Main();
		return output.ToString().TrimEnd().Split('\n');
	}

	static GameObject[] Live(string name) {
		return GameObject.all.Where(o => o.name == name && o.activeInHierarchy).ToArray();
	}

	[Fact]
	public void StartGoesFromPreloaderToTitle() {
		string[] lines = Play("");
		Assert.Equal(new[] { "level: Preloader", "level: Title" }, lines.Where(l => l.StartsWith("level")));
		Assert.Equal("Title", lines.Last());
	}

	[Fact]
	public void PlayLoadsGame() {
		Assert.StartsWith("Game 0.0s score 0", Play("click Play").Last());
	}

	[Fact]
	public void BannerShowsOnTitleAndIsDestroyedOnLeavingIt() {
		Assert.Equal(new[] { "ad: banner shown at Bottom", "ad: banner destroyed" }, Play("click Play").Where(l => l.StartsWith("ad")));
	}

	[Fact]
	public void LeaderboardShowsTheScoreReportedWhenTheDropsRunOut() {
		string[] lines = Play("click Leaderboard;" + GameOver + "wait 3;click Leaderboard");
		Assert.Contains("games: leaderboard YOUR_LEADERBOARD_ID: ", lines);
		Assert.Contains("games: score 3 reported to YOUR_LEADERBOARD_ID", lines);
		// Run prints a status line after every command, so the board shown by the final click is
		// the line just before the last.
		Assert.Equal("games: leaderboard YOUR_LEADERBOARD_ID: 3", lines[lines.Length - 2]);
	}

	[Fact]
	public void BackGoesFromGameToTitleAndQuitsOnTitle() {
		string[] lines = Play("click Play;back;back;click Play");
		// The second back quits on the Title, so the click Play after it is never read.
		Assert.Equal(new[] { "Title", "quit" }, lines.Skip(lines.Length - 2));
	}

	[Fact]
	public void BirdSpeedsUpClimbsAndWobbles() {
		Play("click Play;wait 29");
		Vector3 bird = Live("Bird")[0].transform.localPosition;
		Assert.Equal(14.8, Live("Rig")[0].GetComponent<BirdMove>().movement.z, 1);
		Assert.Equal(2.4, bird.y, 1);
		Assert.Equal(2, bird.z, 1);
	}

	[Fact]
	public void TapOrFireAfterTwoSecondsDropsOncePerDelayPushedForward() {
		string[] lines = Play("click Play;wait 1;tap;wait 3;tap;tap;wait 1;fire");
		GameObject[] drops = Live("Dropping");
		Assert.Equal(2, drops.Length);
		Assert.InRange(drops[0].rigidbody.force.x, 425, 430);
		Assert.Contains(lines, l => l.StartsWith("sound: fart"));
	}

	[Fact]
	public void HeadFootAndBodyScoreAndAMissCostsADrop() {
		// Only status lines are kept, one per command: index 3 follows hit Head, 6 hit Foot, 9 hit
		// Body and 12 hit Ground.
		string[] lines = Play("click Play;wait 4;tap;hit Head;wait 1;tap;hit Foot;wait 1;tap;hit Body;wait 1;tap;hit Ground").Where(l => l.StartsWith("Game")).ToArray();
		Assert.Contains("score 0 best 0 drops 3 bird", lines[2]);
		Assert.Contains("score 3 best 3 drops 3 trophy", lines[3]);
		Assert.Contains("score 5 best 5", lines[6]);
		Assert.Contains("score 6 best 6", lines[9]);
		Assert.Contains("score 6 best 6 drops 2", lines[12]);
		Func<string, string> pedestrian = l => l.Split(new[] { "pedestrians " }, StringSplitOptions.None)[1].Split(',', ' ')[0];
		Assert.Equal(pedestrian(lines[3]), pedestrian(lines[12]));
	}

	[Fact]
	public void OutOfDropsSavesTheBestAndReturnsToTitleAfterThreeSeconds() {
		// wait 2.9 is 87 frames, just short of the three seconds.
		Assert.Contains("drops 0 trophy GAME OVER", Play(GameOver + "wait 2.9").Last());
		// Both games run in one call, so PlayerPrefs still hold the best of 3 when the second
		// game, which only misses, ends.
		string[] lines = Play(GameOver + "wait 3;" + GameOver.Replace("Head", "Ground") + "wait 3;click Play");
		Assert.Equal(2, lines.Count(l => l == "analytics: HighScore 3"));
		Assert.Contains("score 0 best 3 drops 3 bird", lines.Last());
	}

	[Fact]
	public void StreetRepeatsAheadAndClearsBehindTheCamera() {
		Play("click Play;wait 4;tap;hit Ground");
		Assert.Single(Live("Splash"));
		// Same start, run again 25 s longer; by then the splash from the ground hit is expected to
		// be gone.
		string[] lines = Play("click Play;wait 4;tap;hit Ground;wait 25");
		float camera = Camera.main.transform.position.x;
		Assert.Empty(Live("Splash"));
		Assert.Contains(" blocks 132,314", lines.Last());
		Assert.NotEmpty(Live("Pedestrian"));
		Assert.All(Live("Pedestrian"), p => Assert.InRange(p.transform.position.x, camera - 50, camera + 100));
	}

	[Fact]
	public void ASecondDroppingMissingAfterTheLastDropLeavesTheDropsAtZero() {
		Play("click Play;wait 4;tap;hit Ground;wait 1;tap;hit Ground;wait 1;tap;wait 1;tap;hit Ground;hit Ground");
		Assert.Equal(0, StaticSettings.GetShit());
	}
}
