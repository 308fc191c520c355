/*
 * A fragment that flies straight along its local right axis, so the rotation it is spawned with
 * sets its heading. It explodes on walls, on the player shield with a sound, or when
 * Gameplay.collided is set.
 */
using UnityEngine;

public class Enemy03Bullet : MonoBehaviour {
	public GameObject explosion;


	bool hit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The step is transform.right / 100 × deltaTime × 60, which is 0.01 units per 60th of a
		// second, or 0.6 units per second.
		gameObject.transform.position = gameObject.transform.position + transform.right / 100 * Time.deltaTime * 60;

		if (Gameplay.collided == true) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter (Collider other)
	{
		// The wall branch has no hit guard, so a shot touching a wall and the shield in the same
		// frame runs both branches.
		if (other.gameObject.tag == "Walls") {
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
	}
}
