/*
 * Two seconds after start, a click or new touch drops a projectile carrying the bird's forward
 * speed; once StaticSettings.GetShit is no longer positive, it shows game over and loads Title
 * after three seconds.
 */
using UnityEngine;

public class Bird : MonoBehaviour {

	public GameObject shit;
	public float delay;
	public BirdMove birdMove;
	public GameObject gameOver;

	private float lastShitTime = 0;
	private bool touch;
	private bool touchActive;
	
	// Use this for initialization
	void Start () 
	{
		Invoke("ActivateTouch", 2f);
	}

	void ActivateTouch()
	{
		touchActive = true;
	}

	// Update is called once per frame
	void Update () 
	{
		if (touchActive)
		{
			if (StaticSettings.GetShit() > 0)
			{
				bool shoot = Input.GetButtonDown("Fire1");
			
				if(Input.touchCount > 0)
				{
					// Only the first frame of a touch counts, so holding a finger fires once.
					if (touch == false)
					{
						shoot = true;
						touch = true; 
					}
				}
				else
				{
					touch = false;
				}

				if (Time.time > lastShitTime + delay && shoot)
				{
					lastShitTime = Time.time;
					
					GameObject newShit = (GameObject)Instantiate(shit, transform.position, Quaternion.identity);
					newShit.rigidbody.AddForce(new Vector3(birdMove.movement.z * 40, 0, 0));
				}
			}
			else
			{
				// The active check makes this branch run once, not every frame.
				if (!gameOver.activeInHierarchy)
				{
					StaticSettings.UpdateHighScore();
					gameOver.SetActive(true);
					Invoke("LoadTitle", 3f);
				}
			}
		}
	}

	private void LoadTitle()
	{
		Application.LoadLevel("Title");
	}
}
