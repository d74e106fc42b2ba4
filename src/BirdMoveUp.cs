using UnityEngine;

public class BirdMoveUp : MonoBehaviour {
	public float maxY;
	public float maxTime;

	private float startTime;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// Local height climbs from 0 to maxY over maxTime seconds, then stays at maxY.
		float t = (Time.time - startTime) / maxTime;
		if (t > 1)
		{
			t = 1;
		}
		Vector3 pos = transform.localPosition;
		pos.y =  maxY * t;
		transform.localPosition = pos;
	}
}
