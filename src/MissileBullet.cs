/*
 * Homes a missile on the first "EnemyChar" object each frame; when none is left, it shrinks away,
 * explodes and clears Gameplay.bulletMissilePresent.
 */
using UnityEngine;

public class MissileBullet : MonoBehaviour 
{
	public GameObject enemy;
	GameObject missile;
	public GameObject explosion;
	bool destroyThis;
	float speed = 0.04f;
	
	
	void Start ()
	{
		enemy = GameObject.FindGameObjectWithTag("EnemyChar");
		missile = gameObject;
	}
	
	void Update ()
	{
		if (destroyThis)
		{
			// Each frame keeps 80% of the scale, so from 1 it passes 0.01 after 21 frames (0.8^21
			// ≈ 0.009).
			missile.transform.localScale = Vector3.Lerp(missile.transform.localScale, new Vector3(0,0,0), 0.2f);
			if(missile.transform.localScale.x <= 0.01f)
			{
				Instantiate (explosion, transform.position, Quaternion.identity);
				Gameplay.bulletMissilePresent = false;
				destroyThis = false;
				Destroy (missile);
			}
		}
		else
		{
			if (enemy == null)
			{
				enemy = GameObject.FindGameObjectWithTag("EnemyChar");
				if (enemy == null)
				{
					Gameplay.bulletMissilePresent = false;
					destroyThis = true;
				}
			}
			else
			{
				// At 0.04 per frame at 60 Hz this is 2.4 units per second; MoveTowards never
				// overshoots the target.
				missile.transform.position = Vector3.MoveTowards(missile.transform.position, enemy.transform.position, speed * Time.deltaTime * 60);
			}
		}
	}
	
	void OnTriggerEnter (Collider other) 
    {
		if (other.gameObject.tag == "Walls")
		{
			Instantiate (explosion, transform.position, Quaternion.identity);
			Gameplay.bulletMissilePresent = false;
			Destroy(transform.gameObject);
		}
		
		if (other.gameObject.tag == "EnemyChar")
		{
			Instantiate (explosion, transform.position, Quaternion.identity);
			// Clears the flag on an enemy hit without destroying the missile in this method.
			Gameplay.bulletMissilePresent = false;
		}
	}
}
