using UnityEngine;

public class StartGame : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Clicking or tapping this object's collider loads the Game scene.
	/// </summary>
	void OnMouseDown()
	{
		Debug.Log("OnMouseDown");
		Application.LoadLevel("Game");
	}
}
