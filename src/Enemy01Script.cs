using UnityEngine;

/// <summary>
/// An enemy that enters from a random side edge and crosses at 0.65 of enemySpeed per frame. It is
/// destroyed past a mirrored bound or when Gameplay.collided is set. It can be hit only inside a
/// wider band than the basic enemy. The first qualifying hit scores 125 and spawns enemy01a at a
/// random z rotation.
/// </summary>
public class Enemy01Script : MonoBehaviour {
	GameObject enemy;
	bool hit;
	public GameObject explosion;
	public GameObject enemy01a;
	
	int chooseSpawn;
	bool left;
	bool right;
	float boundsLeft;
	float boundsRight;
	float yPosition;
	
	// Use this for initialization
	void Start () {
		
		enemy = this.gameObject;

		// Without the removeads purchase, the lowest spawn height is -2.84 rather than -3.5.
		if (Unibiller.GetPurchaseCount ("removeads") < 1)
			yPosition = -2.84f;
		else
			yPosition = -3.5f;

		// chooseSpawn below 50 sets left and any other value sets right, so exactly one side flag
		// is true.
		chooseSpawn = Random.Range (0, 100);
		
		if (chooseSpawn < 50)
			left = true;
		else
			right = true;
		
		if (left == true) {
			
			// Viewport x -0.35 puts the enemy past the left edge at depth 35. Its y is then
			// redrawn.
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.35f, 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range (3.5f, yPosition), enemy.transform.position.z);
			// The bound is x + x * -1.75, which is -0.75x. For example, a start x of -12 exits
			// past 9.
			boundsRight = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
		}
		
		
		if(right == true) {
			
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.35f, 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range (3.5f, yPosition), enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + enemy.transform.position.x * -1.75f;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The 1.15 factor widens the hittable band past the walls. Outside it the tag is Untagged.
		if(enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.15f && enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.15f) {
			enemy.gameObject.tag = "EnemyChar";
		}
		
		else
			enemy.gameObject.tag = "Untagged";
		
		// enemySpeed * 0.65 is the fixed step taken each frame.
		if(right == true) {
			enemy.transform.position = new Vector3(enemy.transform.position.x - Gameplay.enemySpeed * 0.65f, enemy.transform.position.y, enemy.transform.position.z);
		}
		
		if(left == true) {
			enemy.transform.position = new Vector3(enemy.transform.position.x + Gameplay.enemySpeed * 0.65f, enemy.transform.position.y, enemy.transform.position.z);
		}
		
		if(left == true && enemy.transform.position.x > boundsRight) {
			Destroy(this.gameObject);
		}
		
		if(right == true && enemy.transform.position.x < boundsLeft) {
			Destroy(this.gameObject);
		}
		
		// A raised collided flag explodes every such enemy with no score.
		if(Gameplay.collided == true) {
			Instantiate (explosion, transform.position, Quaternion.identity);	
			Destroy(this.gameObject);
		}	
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// hit stops a second contact in the same frame from scoring or spawning again. Only a
		// Bullet is removed along with the enemy.
		if (other.gameObject.tag == "Bullet" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Destroy (other.gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			// The integer Range gives a z rotation from 0 to 359 degrees for the spawned enemy01a.
			Instantiate (enemy01a, transform.position, Quaternion.Euler (0, 0, Random.Range (0, 360)));
		}
		
		if (other.gameObject.tag == "BulletExplodeShot" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (enemy01a, transform.position, Quaternion.Euler (0, 0, Random.Range (0, 360)));
		}
		
		if (other.gameObject.tag == "Laser" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);
			Instantiate (enemy01a, transform.position, Quaternion.Euler (0, 0, Random.Range (0, 360)));
		}
		
		if (other.gameObject.tag == "PlayerShield" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (gameObject);
			Instantiate (explosion, transform.position, Quaternion.identity);			
			Instantiate (enemy01a, transform.position, Quaternion.Euler (0, 0, Random.Range (0, 360)));
		}		
	}
}
