/*
 * Absorbs player bullets. Each Bullet-tagged object entering the trigger is destroyed with a hit
 * sound and an explosion at its position, and it scores nothing.
 */
using UnityEngine;

public class Enemy06ShieldScript : MonoBehaviour {

	public GameObject explosion;

	void Start () {
	
	}
	

	private void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag == "Bullet") {
			AudioManager.Instance.PlayEnemyHit0001();
			Instantiate(explosion,other.transform.position,Quaternion.identity);
			Destroy (other.gameObject);
		}

	}

}
