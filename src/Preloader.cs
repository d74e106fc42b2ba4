using UnityEngine;

public class Preloader : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Goes straight to the Title scene as soon as this scene starts.
		Application.LoadLevel("Title");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
