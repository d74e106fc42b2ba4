/*
 * Plays a random fart sound on spawn. On its first collision, it scores by the hit collider's tag
 * (Head 3, Foot 2, Body 1) and triggers the pedestrian's hit animation. Any other tag spawns a
 * ground effect and passes -1 to StaticSettings.AddShit. The projectile is destroyed after any
 * collision.
 */
using UnityEngine;

public class Shit : MonoBehaviour {

	public GameObject hitPedestrian;
	public GameObject hitGround;
	public Bird bird;

    public AudioClip[] fartSounds;

	// Use this for initialization
	void Start () 
	{
		audio.PlayOneShot(fartSounds[Random.Range(0, fartSounds.Length)]);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void HitPedestrian(Collision other)
	{
		Instantiate(hitPedestrian, transform.position, Quaternion.identity);
		// The Animator is looked up on the root object of the hit part.
		Animator animator = other.transform.root.GetComponent<Animator>();
		switch(other.collider.tag)
		{
			case "Head":
				animator.SetBool("HitBackward", true);
				break;
			case "Body":
				animator.SetBool("HitBackward", true);
				break;
			case "Foot":
				animator.SetBool("HitForward", true);
				break;
		}
	}
	void OnCollisionEnter(Collision other)
	{
		switch(other.collider.tag)
		{
			case "Head":
				HitPedestrian(other);
				StaticSettings.AddScore(3);
				break;
			case "Body":
				HitPedestrian(other);
				StaticSettings.AddScore(1);
				break;
			case "Foot":
				HitPedestrian(other);
				StaticSettings.AddScore(2);
				break;
			default:
				Instantiate(hitGround, transform.position, Quaternion.identity);
				StaticSettings.AddShit(-1);
				break;
		}
		Destroy(gameObject);
	}
}
