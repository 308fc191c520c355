/*
 * A chaser that spawns off a random side at a random height and then alternates between two 2.5 s
 * phases: one closing on the player's current position while facing it, the other standing still.
 * The player object is looked up once in Start and read each frame while moving. It has no despawn
 * line, so in this file only a player hit or Gameplay.collided removes it. A hit scores 200 and
 * drops ammo.
 */
using UnityEngine;

public class Enemy04Script : MonoBehaviour {
	public GameObject explosion;
	GameObject enemy;
	// SPAWNS AMMO AT DEATH!!!
	public GameObject[] ammoDrop;
	bool hit;
	GameObject player;
	float speed = .02f, goTime1, goTime2 = 2.5f;
	bool goTimeYes = true;
	int chooseSpawn;
	bool left, right;
	// VIDEO AD
	float yPosition;
	// SPAWN AMMO
	private float chosenRandom;
	private int chosen;

	// Use this for initialization
	void Start () {
		enemy = gameObject;
		player = GameObject.FindGameObjectWithTag ("PlayerChar");
		// VIDEO AD
		if (Unibiller.GetPurchaseCount ("removeads") < 1) {
			// With no "removeads" purchase, the lowest spawn height is -2.94 instead of -3.5.
			yPosition = -2.94f;
		} else {
			yPosition = -3.5f;
		}
		// RANDOM SPAWN
		chooseSpawn = Random.Range (0, 100);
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
		}
		if (right) {
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1.35f, 0, 35));
			enemy.transform.position = new Vector3 (enemy.transform.position.x, Random.Range (3.5f, yPosition), 
				enemy.transform.position.z);
			// This facing is replaced by LookAt once the enemy starts moving.
			enemy.transform.Rotate (0, 0, 180);
		}
		// SPAWN AMMO
		chosenRandom = Random.Range (0, 100);
		// Values 0 to 92 (93 of 100) pick drop 0, and 93 to 99 pick drop 1.
		if (chosenRandom <= 92) {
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
		// The move blocks below also require collided to be false, so the enemy does not move in
		// the frame it is removed.
		if (Gameplay.collided) {
			Instantiate (explosion, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}
		// MOVE!
		if (right && goTimeYes == true && Gameplay.gameOn == true && Gameplay.collided == false) {
			enemy.transform.position = Vector3.MoveTowards (enemy.transform.position, player.transform.position, 
				speed * Time.deltaTime * 60);
			// LookAt turns the enemy's local forward (z) axis toward the player.
			enemy.transform.LookAt (player.transform);
		}
		if (left && goTimeYes == true && Gameplay.gameOn == true && Gameplay.collided == false) {
			enemy.transform.position = Vector3.MoveTowards (enemy.transform.position, player.transform.position, 
				speed * Time.deltaTime * 60);
			enemy.transform.LookAt (player.transform);
		}

		// goTimeYes starts true, so the first phase is a move. Each phase flips after at least 2.5
		// s, and resetting to 0 discards the overrun; a frame ending at 2.51 s starts the next
		// phase from 0.
		goTime1 += Time.deltaTime;
		if (goTime1 >= goTime2 && goTimeYes == true) {
			goTimeYes = false;
			goTime1 = 0;
		} else if (goTime1 >= goTime2 && goTimeYes == false) {
			goTimeYes = true;
			goTime1 = 0;
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter(Collider other) {
		// hit makes only the first qualifying trigger score 200; only the Bullet branch also
		// removes the other object.
		if (other.gameObject.tag == "Bullet" && !hit) {
			hit = true;
			Gameplay.playerScore += 200;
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
			Gameplay.playerScore += 200;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "Laser" && !hit) {
			hit = true;
			Gameplay.playerScore += 200;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			Gameplay.playerScore += 200;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
	}
}
