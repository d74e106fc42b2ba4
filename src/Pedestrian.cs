using UnityEngine;

public class Pedestrian : MonoBehaviour {

	public float speed;

	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Pedestrians move only while their base animator layer is in a state tagged Walk.
		if (anim.GetCurrentAnimatorStateInfo(0).IsTag("Walk"))
		{
			transform.Translate(transform.right * speed * Time.deltaTime);
		}

		if (transform.position.x < Camera.main.transform.position.x - 50)
		{
			Destroy(gameObject);
		}
	}
}
