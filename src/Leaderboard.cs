using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Leaderboard : MonoBehaviour {
	static Leaderboard instance;

	void Start()
	{
		instance = this;
		// Kept across scene loads so the static calls keep reaching this one instance.
		DontDestroyOnLoad(this.gameObject);
		PlayGamesPlatform.DebugLogEnabled = true;

		PlayGamesPlatform.Activate();

		Social.localUser.Authenticate ((bool success) => {
			// handle success or failure
		});
	}

    // Update is called once per frame
    void Update() {}

	// Report a score to the leaderboard for the currently signed-in user.
	void _SetScore(int score) {

		Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool success) => {
			// handle success or failure
		});

	}

	/// <summary>
	/// instance is set only in Start, so a Leaderboard must have started before these are called.
	/// </summary>
	public static void SetScore(int score)
	{
		instance._SetScore(score);
	}

	// Show the Leaderboards UI filtered by High Scores.
	void _ShowLeaderboard() {
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
	}

	public static void ShowLeaderboard()
	{
		instance._ShowLeaderboard();
	}
}
