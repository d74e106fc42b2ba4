/*
 * Once the camera is 50 units past this segment, spawns the next copy 182 units ahead, then
 * destroys itself after falling 250 behind.
 */
using UnityEngine;

public class Buildings : MonoBehaviour {

	public GameObject prefab;

	private bool spawned = false;
	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{
		if (transform.position.x < Camera.main.transform.position.x - 50)
		{
			if (!spawned)
			{
				Instantiate(prefab, transform.position + new Vector3(182, 0, 0), Quaternion.identity);
				spawned = true;
			}

			if (transform.position.x < Camera.main.transform.position.x - 250)
			{
				Destroy(gameObject);
			}
		}
	}
}
