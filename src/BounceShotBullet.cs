/*
 * Moves a shot along its local right axis each frame, faster when Gameplay.shipGun is 3. The shot
 * turns back off walls, spawning an explosion each time, and it is removed when the game stops.
 */
using UnityEngine;

public class BounceShotBullet : MonoBehaviour {
	public GameObject explosion;
	int bounce;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Gameplay.shipGun != 3)
			gameObject.transform.position += transform.right/12.5f * Time.deltaTime * 60;
		else
			gameObject.transform.position += transform.right/8.25f * Time.deltaTime * 60;

		if(Gameplay.gameOn == false)
			Destroy (transform.gameObject);
		
	}

	void OnTriggerEnter(Collider other)
	{
		// The first two wall hits each turn the shot 180 degrees about its up axis. The third hit
		// raises bounce to 3, so the check below then destroys the shot in the same call.
		if (other.gameObject.tag == "Walls" && bounce < 3) {
			bounce++;
			AudioManager.Instance.PlayButtonNo();
			gameObject.transform.RotateAround(transform.position, transform.up, 180.0f);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}

		if (other.gameObject.tag == "Walls" && bounce >= 3) {
			Destroy (transform.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
		}
	}
}
