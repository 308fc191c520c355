/*
 * A shooter that starts just off a random side of the camera view at a random height and slides
 * across by Gameplay.enemySpeed each frame. It is removed once it passes a despawn line on the far
 * side, or when Gameplay.collided is set. While alive, it fires its bullet prefab from bulletSpawn
 * on a schedule that tightens as Gameplay.playerScore rises. A player hit scores 150 and drops
 * ammo.
 */
using UnityEngine;

public class Enemy02Script : MonoBehaviour {
	GameObject enemy;
	public GameObject explosion, muzzleParticle;
	// SPAWNS AMMO AT DEATH!!!
	public GameObject[] ammoDrop;
	bool hit;
	int chooseSpawn;
	bool left, right;
	float boundsLeft, boundsRight;
	// BULLET SHOOT
	public GameObject bullet, bulletSpawn;
	float timeChoice, timeChoice2;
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
			yPosition = -3.05f;
		} else {
			yPosition = -3.5f;
		}
		// RANDOM SPAWN
		chooseSpawn = Random.Range (0, 100);
		// An int value from 0 to 99 splits the spawn side 50/50, and exactly one of left and right
		// is set.
		if (chooseSpawn < 50) {
			left = true;
		}
		else {
			right = true;
		}
		if (left) {
			// A viewport x of -0.35 is 35% of the screen width beyond the left edge, at a depth of
			// 35 from the camera. The height is then drawn between 3.5 and yPosition.
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (-0.35f, 0f, 35));
			enemy.transform.position = new Vector3 (enemy.transform.position.x, Random.Range (3.5f, yPosition),
				enemy.transform.position.z);
			// boundsRight works out to -0.75 × spawn x, so a spawn at x -8 is removed once it
			// passes x 6.
			boundsRight = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
		}
		if (right) {
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.35f, 0, 35));
			enemy.transform.position = new Vector3 (enemy.transform.position.x, Random.Range (3.5f, yPosition), 
				enemy.transform.position.z);
			// This is the mirror case: a spawn at x 8 gives boundsLeft -6.
			boundsLeft = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
			// Turns the enemy 180° about z so it faces its direction of travel.
			enemy.transform.Rotate (0, 0, 180);
		}
		// SPAWN ENEMY BULLET
		timeChoice = Random.Range (2.5f, 5.5f);
		// SPAWN AMMO
		chosenRandom = Random.Range (0, 100);
		// Values 0 to 94 (95 of 100) pick drop 0, and 95 to 99 pick drop 1.
		if (chosenRandom <= 94) {
			chosen = 0;
		} else {chosen = 1;}
	}


	
	// Update is called once per frame
	void Update () {
		// WALL BOUNDS
		if (enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.15f) {
			// This wider 1.15 margin has no vertical check, unlike the one in Enemy01bScript.
			if (enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.15f) {
				enemy.gameObject.tag = "EnemyChar";
			}
			else {enemy.gameObject.tag = "Untagged";}}
		else {enemy.gameObject.tag = "Untagged";}
		// SHOOT DELAY
		timeChoice2 += Time.deltaTime;
		// timeChoice is a running deadline on the timeChoice2 clock, not a fixed period. The first
		// shot comes between 2.5 and 5.5 s, and each shot then pushes the deadline back by a gap
		// that depends on score. For example, a first shot at 3 s with a score of 6000 sets the
		// next shot at 5.1 s. At most one shot fires per frame.
		if (timeChoice2 >= timeChoice) {
			Instantiate (muzzleParticle, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
			Instantiate(bullet, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
			AudioManager.Instance.PlayEnemyShoot ();

			// Delay Difficulty
			if (Gameplay.playerScore < 5000) {
				timeChoice += 2.4f;
			}
			else if (Gameplay.playerScore >= 5000 && Gameplay.playerScore < 10000) {
				timeChoice += 2.1f;
			}
			else if (Gameplay.playerScore >= 10000 && Gameplay.playerScore < 25000) {
				timeChoice += 1.9f;
			}
			else if (Gameplay.playerScore >= 25000) {
				timeChoice += 1.25f;
			}
		}
		if (right) {
			// The move is a fixed Gameplay.enemySpeed per frame, with no deltaTime scaling.
			enemy.transform.position = new Vector3 (enemy.transform.position.x - Gameplay.enemySpeed, 
				enemy.transform.position.y, enemy.transform.position.z);
		}
		if (left) {
			enemy.transform.position = new Vector3 (enemy.transform.position.x + Gameplay.enemySpeed, 
				enemy.transform.position.y, enemy.transform.position.z);
		}
		// Only the despawn line on the far side of travel is checked; the other bound stays 0 and
		// is unused.
		if (left && enemy.transform.position.x > boundsRight) {
			Destroy (gameObject);}
		if (right && enemy.transform.position.x < boundsLeft) {
			Destroy (gameObject);}

		if (Gameplay.collided) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter(Collider other) {
		// The hit flag makes the first qualifying trigger the only one that scores 150.
		if (other.gameObject.tag == "Bullet" && !hit) {
			hit = true;
			Gameplay.playerScore += 150;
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
			Gameplay.playerScore += 150;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "Laser" && !hit) {
			hit = true;
			Gameplay.playerScore += 150;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			Gameplay.playerScore += 150;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
	}
}
