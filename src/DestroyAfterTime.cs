using UnityEngine;

public class DestroyAfterTime : MonoBehaviour 
{

	public float time;
	public GameObject destroyPrefab;

	// Use this for initialization
	void Start () 
	{
		// Destroys the object after time seconds, leaving destroyPrefab in its place if set.
		Invoke("DoDestroy", time);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	private void DoDestroy()
	{
		if (destroyPrefab !=null)
		{
			Instantiate(destroyPrefab, transform.position, transform.rotation);
		}
		Destroy(gameObject);
	}
}
