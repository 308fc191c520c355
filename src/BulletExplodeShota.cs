/*
 * Grows the ring object and its sphere collider radius each frame, starting from a scale of 0.001.
 * Once the scale passes 0.01 it plays a hit sound and spawns ringEnd a single time. Past 0.375 it
 * destroys the ring.
 */
using UnityEngine;

public class BulletExplodeShota : MonoBehaviour {

	public GameObject ring;
	SphereCollider ringCollider;
	public float speed;
	public GameObject ringEnd;
	bool ringEnda;
	
	// Use this for initialization
	void Start () {
		
		ring.transform.localScale = new Vector3(0.001f,0.001f,0.001f);
		ringCollider = ring.transform.GetComponent<SphereCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		ring.transform.localScale = new Vector3(ring.transform.localScale.x + speed * Time.deltaTime * 60, ring.transform.localScale.y + speed * Time.deltaTime * 60, ring.transform.localScale.z + speed * Time.deltaTime * 60);
		ringCollider.radius += 0.14f * Time.deltaTime * 60;

		if (ring.transform.localScale.x > 0.01f && ringEnda == false) {
			AudioManager.Instance.PlayEnemyHit0001();
			Instantiate (ringEnd, transform.position, Quaternion.identity);
			// ringEnda keeps the sound and spawn to one per ring.
			ringEnda = true;
		}

		if (ring.transform.localScale.x > 0.375f)	{	
			Destroy(ring);
		}
	}
}
