/*
 * Moves a shot along its local right axis each frame, faster when Gameplay.shipGun is 3, and
 * destroys it with an explosion when it touches a Walls-tagged collider.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	public GameObject explosion;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Gameplay.shipGun != 3)
			gameObject.transform.position += transform.right/10 * Time.deltaTime * 60;
		else
			gameObject.transform.position += transform.right/6 * Time.deltaTime * 60;
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Walls") {
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
	}
}
