using UnityEngine;

public class ShowLeaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Clicking or tapping this object's collider opens the leaderboard.
	/// </summary>
	void OnMouseDown()
	{
		Leaderboard.ShowLeaderboard();
	}
}
