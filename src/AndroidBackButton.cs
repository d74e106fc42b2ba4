using UnityEngine;

public class AndroidBackButton : MonoBehaviour {
	public string levelName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton1))
		{
			// With no level name set, the back key quits the application.
			if(levelName!=string.Empty)
				Application.LoadLevel(levelName);
			else
				Application.Quit();
		}
	}
}
