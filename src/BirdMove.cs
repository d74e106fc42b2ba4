/*
 * Moves the object along local z, with speed rising linearly from minSpeed to maxSpeed over
 * maxTime seconds; Bird reads movement.z.
 */
using UnityEngine;

public class BirdMove : MonoBehaviour {
	public float minSpeed;
	public float maxSpeed;
	public float maxTime;

	[HideInInspector]
	public Vector3 movement;

	private float startTime;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		movement = new Vector3(0, 0, minSpeed);
	}
	
	// Update is called once per frame
	void Update () {
		float t = (Time.time - startTime) / maxTime;
		if (t > 1)
		{
			// Clamped, so speed stays at maxSpeed.
			t = 1;
		}
		movement.z = minSpeed + (maxSpeed - minSpeed) * t;
		transform.Translate(movement * Time.deltaTime);
	}
}
