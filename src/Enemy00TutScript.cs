using UnityEngine;

/// <summary>
/// A slower tutorial enemy. It spawns just off a random side edge at a height between 0 and 3.5 and
/// crosses to a mirrored bound, where it is destroyed. It is a target only near the walls' band.
/// The first qualifying hit scores 100 and drops one of two ammo prefabs, chosen at spawn.
/// </summary>
public class Enemy00TutScript : MonoBehaviour {
	GameObject enemy;
	bool hit;
	public GameObject explosion;
	public GameObject[] ammoDrop;

	int chooseSpawn;
	bool left;
	bool right;
	float boundsLeft;
	float boundsRight;
	float chosenRandom;
	int chosen;

	// Use this for initialization
	void Start () {
		
		enemy = this.gameObject;

		// Values below 50 pick the left side and the rest pick the right, each with a 50 in 100
		// chance.
		chooseSpawn = Random.Range (0, 100);

		if (chooseSpawn < 50)
			left = true;
		else
			right = true;

		if (left == true) {

			// Viewport x -0.35 is past the left edge at depth 35. Only the resulting x and z are
			// kept.
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.35f, 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range (3.5f, 0f), enemy.transform.position.z);
			// The far bound is -0.75 times the start x. For example, a start x of 8 gives a bound
			// of -6.
			boundsRight = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
		}


		if(right == true) {

			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.35f, 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range (3.5f, 0f), enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
		}

		// Range(0, 100) yields an integer from 0 to 99. Early players get drop 1 for values 89 to
		// 99, 11 of 100. Later players get drop 1 for values 97 to 99, 3 of 100.
		chosenRandom = Random.Range (0, 100);

		if(SaveManager.gamesPlayed <= 3 && SaveManager.currentCoins <= 5) {
			if(chosenRandom <= 88.00f)
				chosen = 0;
			else
				chosen = 1;
		}
		else if(chosenRandom <= 96.00f)
			chosen = 0;
		else
			chosen = 1;
		
	}

	// Update is called once per frame
	void Update () {
		
		// The EnemyChar tag is kept only within 1.05 times the walls' local x. Outside that band
		// the enemy cannot be tag-hit.
		if(enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.05f && enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.05f) {
			enemy.gameObject.tag = "EnemyChar";
		}

		else
			enemy.gameObject.tag = "Untagged";

		// Dividing by 1.5 moves this enemy at two thirds of the usual per-frame step.
		if(right == true) {
			enemy.transform.position = new Vector3(enemy.transform.position.x - Gameplay.enemySpeed/1.5f, enemy.transform.position.y, enemy.transform.position.z);
		}

		if(left == true) {
			enemy.transform.position = new Vector3(enemy.transform.position.x + Gameplay.enemySpeed/1.5f, enemy.transform.position.y, enemy.transform.position.z);
		}

		if(left == true && enemy.transform.position.x > boundsRight) {
			Destroy(this.gameObject);
		}

		if(right == true && enemy.transform.position.x < boundsLeft) {
			Destroy(this.gameObject);
		}

		// When collided is raised, all these enemies explode without awarding points.
		if(Gameplay.collided == true) {
			Instantiate (explosion, transform.position, Quaternion.identity);	
			Destroy(this.gameObject);
		}	

	}

	void OnTriggerEnter(Collider other)
	{
		// hit keeps simultaneous contacts from scoring twice. Only a Bullet is destroyed with the
		// enemy.
		if (other.gameObject.tag == "Bullet" && hit == false) {
			hit = true;
			Gameplay.playerScore += 100;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Destroy (other.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// ammoDrop needs an entry at index chosen, which is two entries when chosen is 1.
			Instantiate (ammoDrop[chosen], transform.position, Quaternion.identity);
		}

		if (other.gameObject.tag == "BulletExplodeShot" && hit == false) {
			hit = true;
			Gameplay.playerScore += 100;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (ammoDrop[chosen], transform.position, Quaternion.identity);
		}

		if (other.gameObject.tag == "Laser" && hit == false) {
			hit = true;
			Gameplay.playerScore += 100;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (ammoDrop[chosen], transform.position, Quaternion.identity);
		}

		if (other.gameObject.tag == "PlayerShield" && hit == false) {
			hit = true;
			Gameplay.playerScore += 100;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (ammoDrop[chosen], transform.position, Quaternion.identity);
		}		
	}
}
