using UnityEngine;

public class BulletExplodeShot : MonoBehaviour {
	public GameObject explosion;
	public float timer1 = 0.15f;
	public float timer;
	public GameObject explodeShot;
	bool hit;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		timer += Time.deltaTime;
		// After timer1 seconds (0.15 by default) the shot bursts on its own.
		if(timer > timer1) {
			Destroy (transform.gameObject);
			Instantiate (explodeShot, transform.position, Quaternion.identity);
		}
		gameObject.transform.position += transform.right/13 * Time.deltaTime * 60;
		
	}

	void OnTriggerEnter(Collider other)
	{
		// hit stops a second enemy or a wall in the same frame from spawning another burst.
		if (other.gameObject.tag == "EnemyChar" && hit == false) {
			Destroy (transform.gameObject);
			Instantiate (explodeShot, transform.position, Quaternion.identity);
			hit = true;
		}
		if (other.gameObject.tag == "Walls" && hit == false) {
			Destroy (transform.gameObject);
			Instantiate (explodeShot, transform.position, Quaternion.identity);
			hit = true;
		}
	}
}
