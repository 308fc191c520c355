/*
 * Shrinks the object every frame, spawns blastbulletexplode once after 0.245 seconds, and destroys
 * the object after 0.255 seconds.
 */
using UnityEngine;

public class BlastShotBullet : MonoBehaviour {
	float timer;
	public GameObject blastbulletexplode;
	public float shrinkRate = 0.0075f;
	bool pop;

	void Start () {
		
	}

	void Update () {
		
		timer += Time.deltaTime;
		transform.localScale = new Vector3(transform.localScale.x - shrinkRate * Time.deltaTime * 60, transform.localScale.y - shrinkRate * Time.deltaTime * 60, transform.localScale.z - shrinkRate * Time.deltaTime * 60);
		if (timer > 0.245f && pop == false) {
			Instantiate (blastbulletexplode, transform.position, Quaternion.identity);
			// pop stops the explosion from spawning again in the frames before destruction.
			pop = true;
		}
		if (timer > 0.255f)
			Destroy (gameObject);

	}
}
