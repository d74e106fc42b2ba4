// Does the engine's part, for trying the scripts without Unity: builds the scenes in code as the editor would,
// runs frames of 1/30 s and reads one command a line (see README.md).
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Registers three level builders with the Application stub, loads Preloader and runs three frames.
/// After that it turns each input line into one frame's input, a message sent straight to an
/// object, or a number of frames to run, and prints a status line after each batch. The engine
/// calls a builder at the end of the frame in which its level was requested, after destroying every
/// object not marked kept. Game records gameStart, which Status subtracts from Time.time. Find and
/// Xs pass over objects inactive in the hierarchy, so the inactive templates built here are ignored
/// while their active copies are found.
/// </summary>
public static class Program {
	static float gameStart;

	/// <summary>
	/// Sets the parent first, so the position is taken as local to it; a null parent leaves the
	/// object at the root.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// Gives the first active match in creation order, or null when there is none.
	/// </summary>
	static GameObject Find(string name) {
		return GameObject.all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	static void Title() {
		Make("Main Camera", null, 0, 0, -10).AddComponent<Camera>();
		Make("Play", null, 0, 1, 0).AddComponent<StartGame>();
		Make("Leaderboard", null, 0, -1, 0).AddComponent<ShowLeaderboard>();
		Make("Play Games", null, 0, 0, 0).AddComponent<Leaderboard>();
		Make("Banner", null, 0, 0, 0).AddComponent<BannerAd>();
		Make("Back", null, 0, 0, 0).AddComponent<AndroidBackButton>().levelName = "";
	}

	static void Game() {
		gameStart = Time.time;
		GameObject rig = Make("Rig", null, 0, 10, 0);
		rig.transform.localRotation = Quaternion.Euler(0, 90, 0);
		BirdMove move = rig.AddComponent<BirdMove>();
		move.minSpeed = 10;
		move.maxSpeed = 20;
		move.maxTime = 60;
		Make("Main Camera", rig.transform, 0, 0, -10).AddComponent<Camera>();

		// Splash and Dropping stay inactive, so Engine.Step never runs their scripts; a copy made
		// by Object.Instantiate is switched active, and its fields that point into the template
		// point at the copy instead.
		GameObject splash = Make("Splash", null, 0, 0, 0);
		splash.AddComponent<DestroyAfterTime>().time = 1;
		splash.SetActive(false);
		GameObject drop = Make("Dropping", null, 0, 0, 0);
		drop.AddComponent<Rigidbody>();
		drop.AddComponent<AudioSource>();
		Shit shit = drop.AddComponent<Shit>();
		shit.hitPedestrian = shit.hitGround = splash;
		shit.fartSounds = new AudioClip[] { new AudioClip { name = "fart1" }, new AudioClip { name = "fart2" } };
		drop.SetActive(false);

		GameObject over = Make("GAME OVER", null, 0, 0, 0);
		over.SetActive(false);
		GameObject bird = Make("Bird", rig.transform, 0, 0, 0);
		BirdMoveUp up = bird.AddComponent<BirdMoveUp>();
		up.maxY = 5;
		up.maxTime = 60;
		LissajousOrbit orbit = bird.AddComponent<LissajousOrbit>();
		orbit.speedHorizontal = 90;
		orbit.speedVertical = 60;
		orbit.amplitudeHorizontal = 2;
		orbit.amplitudeVertical = 1;
		orbit.maxTime = 10;
		Bird b = bird.AddComponent<Bird>();
		b.delay = 0.5f;
		b.shit = drop;
		b.birdMove = move;
		b.gameOver = over;

		StaticSettings settings = Make("Settings", null, 0, 0, 0).AddComponent<StaticSettings>();
		settings.shitSupply = 3;
		settings.scoreTxt = Make("Score", null, 0, 0, 0).AddComponent<TextMesh>();
		settings.scoreTxt.text = "0";
		settings.topScoreTxt = Make("Best", null, 0, 0, 0).AddComponent<TextMesh>();
		settings.shitIcons = new GameObject[] { Make("Drop", null, 0, 0, 0), Make("Drop", null, 1, 0, 0), Make("Drop", null, 2, 0, 0) };
		settings.trophy = Make("Trophy", null, 0, 0, 0);
		settings.trophy.SetActive(false);

		GameObject pedestrian = Make("Pedestrian", null, 0, 0, 0);
		pedestrian.AddComponent<Animator>().state = "Walk";
		pedestrian.AddComponent<Pedestrian>().speed = 2;
		string[] parts = { "Foot", "Body", "Head" };
		// Foot, Body and Head sit at local heights 0, 1 and 2, each tagged with its own name, so
		// "hit Head" finds the part by tag and takes its Collider.
		for (int i = 0; i < parts.Length; i++) {
			GameObject part = Make(parts[i], pedestrian.transform, 0, i, 0);
			part.tag = parts[i];
			part.AddComponent<Collider>();
		}
		pedestrian.SetActive(false);
		// As a child of the rig, which is at (0, 10, 0) and turned 90 degrees about y, local (0,
		// -10, 40) lands at world (40, 0, 0), and the spawner moves with the rig.
		Spawner spawner = Make("Spawner", rig.transform, 0, -10, 40).AddComponent<Spawner>();
		spawner.prefabs = new GameObject[] { pedestrian };
		spawner.delayMin = 1;
		spawner.delayMax = 3;

		GameObject block = Make("Block", null, -50, 0, 10);
		// The block is its own prefab; in a copy made by Instantiate this field points at that
		// copy.
		block.AddComponent<Buildings>().prefab = block;
		GameObject ground = Make("Ground", null, 0, 0, 0);
		ground.tag = "Ground";
		ground.AddComponent<Collider>();
		Make("Back", null, 0, 0, 0).AddComponent<AndroidBackButton>().levelName = "Title";
	}

	static string Status() {
		string scene = Application.loadedLevelName;
		if (scene != "Game")
			return scene;
		StaticSettings s = StaticSettings.instance;
		string line = string.Format("Game {0:0.0}s score {1} best {2} drops {3}", Time.time - gameStart, s.scoreTxt.text, s.topScoreTxt.text, s.shitIcons.Count(i => i.activeSelf));
		if (s.trophy.activeSelf)
			line += " trophy";
		if (Find("GAME OVER"))
			line += " GAME OVER";
		return line + " bird " + Find("Bird").transform.position + " pedestrians " + Xs("Pedestrian") + " blocks " + Xs("Block");
	}

	static string Xs(string name) {
		return string.Join(",", GameObject.all.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.transform.position.x.ToString("0")));
	}

	public static void Main() {
		Application.levels["Preloader"] = () => new GameObject("Preloader").AddComponent<Preloader>();
		Application.levels["Title"] = Title;
		Application.levels["Game"] = Game;
		// Clears objects, prefs, time, quit and the social platform, so Main can run again in the
		// same process.
		Engine.Reset();
		Application.LoadLevel("Preloader");
		Run(3);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			// Splits only once, so a name with a space, such as Play Games, stays whole.
			string[] words = line.Split(new char[] { ' ' }, 2);
			string arg = words.Length > 1 ? words[1] : "";
			float seconds;
			// Input set below lasts one frame, and a level requested during a frame is built only
			// at that frame's end, so the second frame is the first to run the new level's
			// scripts.
			int frames = 2;
			GameObject clicked = Find(arg), drop = Find("Dropping"), target = GameObject.all.FirstOrDefault(o => o.tag == arg && o.activeInHierarchy);
			if (words[0] == "tap")
				Input.touchCount = 1;
			else if (words[0] == "fire")
				Input.button = "Fire1";
			else if (words[0] == "back")
				Input.key = KeyCode.Escape;
			else if (words[0] == "click" && clicked)
				clicked.SendMessage("OnMouseDown");
			else if (words[0] == "hit" && drop && target)
				drop.SendMessage("OnCollisionEnter", new Collision { collider = target.GetComponent<Collider>() });
			else if (words[0] == "wait" && float.TryParse(arg, out seconds))
				frames = (int)Math.Round(seconds * 30);
			else if (words[0] == "click" || words[0] == "hit")
				Console.WriteLine("nothing to " + line);
			else {
				Console.WriteLine("commands: tap, fire, back, click NAME, hit TAG (Head, Body, Foot, Ground), wait SECONDS");
				// Skips Run, so an unknown word lets no time pass.
				continue;
			}
			Run(frames);
		}
	}

	static void Run(int frames) {
		for (int i = 0; i < frames && !Application.quit; i++)
			Engine.Step();
		Console.WriteLine(Application.quit ? "quit" : Status());
	}
}
