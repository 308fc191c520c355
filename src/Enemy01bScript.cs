/*
 * Tags itself "EnemyChar" only while it is inside a box just past the walls stored on Gameplay,
 * and "Untagged" everywhere else, so the tag marks it as a live target only in that area. This
 * enemy does no moving of its own. When the shared Gameplay.collided flag is set, it explodes and
 * removes itself. A trigger from any of four player-side tags scores 25, sets
 * Gameplay.doubleCheck, plays a sound, explodes, and drops the one ammo prefab picked in Start.
 */
using UnityEngine;

public class Enemy01bScript : MonoBehaviour {
	GameObject enemy;
	public GameObject explosion;
	public GameObject particleLocation;
	// SPAWNS AMMO AT DEATH!!!
	public GameObject[] ammoDrop;
	bool hit;
	// SPAWN AMMO
	float chosenRandom;
	int chosen;

	// Use this for initialization
	void Start () {
		// Random.Range with int arguments gives 0 to 99. A value of 95 or less (96 of 100 values)
		// picks drop 0, and 96 to 99 picks drop 1. ammoDrop must therefore hold at least two
		// prefabs.
		enemy = gameObject;
		// SPAWN AMMO
		chosenRandom = Random.Range (0, 100);
		if (chosenRandom <= 95) {
			chosen = 0;
		} else {chosen = 1;}
	}
	
	// Update is called once per frame
	void Update () {
		// The enemy's world x is compared with each wall's local x scaled by 1.05, so a right wall
		// at 4 gives a limit of 4.2. The y limit is fixed at ±3.55.
		if (enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.05f) {
			if (enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.05f) {
				if (enemy.transform.position.y <= 3.55f) {
					if (enemy.transform.position.y >= -3.55f) {
						enemy.gameObject.tag = "EnemyChar";
					}
					else {enemy.gameObject.tag = "Untagged";}}
				else {enemy.gameObject.tag = "Untagged";}}
			else {enemy.gameObject.tag = "Untagged";}}
		else {enemy.gameObject.tag = "Untagged";}

		// Destroy takes effect at the end of the frame, so the Instantiate after it still reads a
		// live particleLocation.
		if (Gameplay.collided) {
			Destroy (gameObject);
			Instantiate (explosion, particleLocation.transform.position, Quaternion.identity);
		}
	}

	// Hit detection ************************************************************************
	void OnTriggerEnter(Collider other) {
		// hit makes only the first qualifying trigger count, even if several land in the same
		// frame. Of the four branches, only the Bullet branch also destroys the other object.
		if (other.gameObject.tag == "Bullet" && !hit) {
			hit = true;
			Gameplay.playerScore += 25;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Destroy(other.gameObject);
			Instantiate (explosion, particleLocation.transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "BulletExplodeShot" && !hit) {
			hit = true;
			Gameplay.playerScore += 25;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, particleLocation.transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "Laser" && !hit) {
			hit = true;
			Gameplay.playerScore += 25;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, particleLocation.transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
		// Unlike the other branches, the shield branch places its explosion at the enemy's own
		// position rather than at particleLocation.
		if (other.gameObject.tag == "PlayerShield" && !hit) {
			hit = true;
			Gameplay.playerScore += 25;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001 ();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// SPAWN AMMO
			Instantiate (ammoDrop [chosen], transform.position, Quaternion.identity);
		}
	}
}
