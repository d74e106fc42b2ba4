using UnityEngine;

public class Spawner : MonoBehaviour {

	public GameObject[] prefabs;
	public float delayMin;
	public float delayMax;
	// Use this for initialization
	void Start () 
	{
		Invoke("Spawn", Random.Range(delayMin, delayMax));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	private void Spawn()
	{
		GameObject prefab = prefabs[Random.Range(0, prefabs.Length)];
		Instantiate(prefab, transform.position, prefab.transform.rotation);
		// Each spawn schedules the next after a random delay between delayMin and delayMax.
		Invoke("Spawn", Random.Range(delayMin, delayMax));
	}
}
