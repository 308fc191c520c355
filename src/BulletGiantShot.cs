/*
 * Moves a shot along its local right axis. On its first contact with an enemy or a wall, it spawns
 * the explosion and giantShot prefabs and destroys itself.
 */
using UnityEngine;

public class BulletGiantShot : MonoBehaviour {
	public GameObject explosion;
	public GameObject giantShot;
	bool hit;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(hit)
			Destroy (transform.gameObject);

		gameObject.transform.position += transform.right/16 * Time.deltaTime * 60;
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "EnemyChar" && hit == false) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (giantShot, transform.position, Quaternion.identity);
			Destroy (transform.gameObject);

			// Destroy only takes effect at the end of the frame. hit stops a second trigger in
			// that same frame from spawning another pair.
			hit = true;
		}
		if (other.gameObject.tag == "Walls" && hit == false) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (giantShot, transform.position, Quaternion.identity);
			Destroy (transform.gameObject);

			hit = true;
		}
	}
}
