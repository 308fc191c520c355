/*
 * An enemy shot that copies the player's position into moveHere once, in Start, and then steps
 * toward that fixed point each frame, so it flies at where the player was, not where the player
 * is. If the game is off or Gameplay.collided is already set at Start, moveHere keeps whatever
 * position it had. The shot explodes on walls, on the player shield with a sound, or when
 * Gameplay.collided is set.
 */
using UnityEngine;

public class Enemy02Bullet : MonoBehaviour {
	public GameObject moveHere;
	public GameObject explosion;
	GameObject player;


	bool hit;

	// Use this for initialization
	void Start () {
		if (Gameplay.gameOn == true && Gameplay.collided == false) {
			player = GameObject.FindGameObjectWithTag ("PlayerChar");
			moveHere.transform.position = player.transform.position;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The step is 0.02 × deltaTime × 60, which is 0.02 per frame at 60 fps, or 1.2 units per
		// second at any frame rate. MoveTowards stops at the target without overshooting it.
		if (!hit) {
			transform.position = Vector3.MoveTowards (transform.position, moveHere.transform.position, 
				(0.02f * Time.deltaTime * 60));
			}
		if (Gameplay.collided == true) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Walls") {
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
		// Only this branch sets hit, which stops the shot from moving in the frame before its
		// destruction takes effect.
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
	}
}
