using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so every test runs here, one at a time, from the program's start.
public class GameTests {
	// Runs the program on the commands (split by ';') and gives back what it printed, a line each.
	static string[] Play(string commands) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(commands.Replace(';', '\n')));
		Program.Main();
		return output.ToString().Split('\n');
	}

	[Fact]
	public void StartReachesTitleAndPlayReachesGame() {
		string[] lines = Play("click Play");
		Assert.Equal("Title", lines[4]);
		Assert.StartsWith("Game", lines[lines.Length - 2]);
	}
}
