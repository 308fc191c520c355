/*
 * An enemy that enters from a random side like the shooter but moves at half Gameplay.enemySpeed.
 * When it reaches x = 0, it bursts: it spawns enemy03a at a random angle and an explosion, plays a
 * sound, and removes itself, scoring nothing. If the player hits it first, it scores 175 and drops
 * ammo instead. The single hit flag is shared by the burst, the hit handlers and the collided
 * check, so only one of these paths ever acts.
 */
using UnityEngine;

public class Enemy03Script : MonoBehaviour {
	public GameObject explosion;
	GameObject enemy;
	// SPAWNS AMMO AT DEATH!!!
	public GameObject[] ammoDrop;
	bool hit;
	int chooseSpawn;
	bool left, right;
	float boundsLeft, boundsRight;
	// SHOOTS BULLETS
	public GameObject enemy03a;
	float explodeX;
	// VIDEO AD
	float yPosition;
	// SPAWN AMMO
	private float chosenRandom;
	private int chosen;

	// Use this for initialization
	void Start () {
		enemy = gameObject;
		// VIDEO AD
		if (Unibiller.GetPurchaseCount ("removeads") < 1) {
			// With no "removeads" purchase, the lowest spawn height is -3.0 instead of -3.5.
			yPosition = -3.0f;
		} else {
			yPosition = -3.5f;
		}
		// RANDOM SPAWN
		chooseSpawn = Random.Range (0, 100);
		// An int value from 0 to 99 gives a 50/50 choice of entry side.
		if (chooseSpawn < 50) {
			left = true;
		}
		else {
			right = true;
		}
		if (left) {
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-0.35f, 0f, 35));
			enemy.transform.position = new Vector3 (enemy.transform.position.x, Random.Range (3.5f, yPosition),
				enemy.transform.position.z);
			// boundsRight is -0.75 × spawn x, so a spawn at x -8 gives a despawn line at x 6.
			boundsRight = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
			// Reaching x = 0 from either side triggers the burst.
			explodeX = 0f;
		}
		if (right) {
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.35f, 0, 35));
			enemy.transform.position = new Vector3 (enemy.transform.position.x, Random.Range (3.5f, yPosition), 
				enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
			enemy.transform.Rotate (0, 0, 180);
			explodeX = 0f;
		}
		// SPAWN AMMO
		chosenRandom = Random.Range(0, 100);
		// Values 0 to 93 (94 of 100) pick drop 0, and 94 to 99 pick drop 1.
		if (chosenRandom <= 93) {
			chosen = 0;
		} else {chosen = 1;}
	}



	// Update is called once per frame
	void Update () {
		// WALL BOUNDS
		if (enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.15f) {
			if (enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.15f) {
				enemy.gameObject.tag = "EnemyChar";
			}
			else {enemy.gameObject.tag = "Untagged";}}
		else {enemy.gameObject.tag = "Untagged";}
		// MOVEMENT
		if (right) {
			// Dividing by 2 makes this enemy cross at half the shared speed.
			enemy.transform.position = new Vector3 (enemy.transform.position.x - Gameplay.enemySpeed / 2, 
				enemy.transform.position.y, enemy.transform.position.z);
			//BULLET SHOOT - right
			if (enemy.transform.position.x <= explodeX) {
				// The int overload of Random.Range gives a whole-degree z angle from 0 to 359.
				Quaternion spawnRotation = Quaternion.Euler (0, 0, Random.Range (0, 360));
				Instantiate (enemy03a, enemy.transform.position, spawnRotation);
				// The explosion takes the enemy's rotation, which is 180° for a right-side spawn.
				Instantiate (explosion, transform.position, enemy.transform.rotation);
				AudioManager.Instance.PlayEnemy03Explode ();
				// Destroy takes effect at frame end, so the bounds and collided checks below can
				// still run this frame; hit keeps the collided check from exploding it again.
				hit = true;
				Destroy (enemy);
			}
		}
		if (left) {
			enemy.transform.position = new Vector3 (enemy.transform.position.x + Gameplay.enemySpeed / 2, 
				enemy.transform.position.y, enemy.transform.position.z);
			//BULLET SHOOT - left
			if (enemy.transform.position.x >= explodeX) {
				Quaternion spawnRotation = Quaternion.Euler (0, 0, Random.Range (0, 360));
				Instantiate (enemy03a, enemy.transform.position, spawnRotation);
				Instantiate (explosion, transform.position, enemy.transform.rotation);
				AudioManager.Instance.PlayEnemy03Explode ();
				hit = true;
				Destroy (enemy);
			}
		}
		// The far-side despawn checks still run in the burst frame; Destroy on an object already
		// marked for removal has no further effect.
		if (left && enemy.transform.position.x > boundsRight) {
			Destroy (gameObject);}
		if (right && enemy.transform.position.x < boundsLeft) {
			Destroy (gameObject);
		}

		// The !hit test stops a second explosion when the burst or a player hit has already
		// happened this frame.
		if (Gameplay.collided && !hit) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter(Collider other) {
		// hit makes only the first qualifying trigger score 175.
		if (other.gameObject.tag == "Bullet" && !hit) {
			hit = true;
			Gameplay.playerScore += 175;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Destroy(other.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "BulletExplodeShot" && !hit) {
			hit = true;
			Gameplay.playerScore += 175;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "Laser" && !hit) {
			hit = true;
			Gameplay.playerScore += 175;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			Gameplay.playerScore += 175;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
	}
}
