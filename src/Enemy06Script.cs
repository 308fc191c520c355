/*
 * Runs a non-shooting enemy that crosses the screen from a random side at a random height between
 * 3.5 and -3.5. It is removed past its exit bound or when Gameplay.collided is set. When a bullet,
 * explosive shot, laser or shield hits it, it scores 125 once and spawns an explosion, an enemy01a
 * with random roll and four bullet06 shots at the bullets markers. It then destroys itself.
 * Tagging and movement follow the same pattern as Enemy05Script, with a 1.05 wall scale and a
 * slower speed factor.
 */
using UnityEngine;

public class Enemy06Script : MonoBehaviour {

	public GameObject explosion;

	public GameObject enemy01a;

	public GameObject[] bullets;

	public GameObject bullet06;
	
	private GameObject enemy;

	private bool hit;

	private int chooseSpawn;

	private bool left;

	private bool right;

	private float boundsLeft;

	private float boundsRight;

	private float yPosition;

	private void Start () {

		enemy = gameObject;

		// The lowest spawn height is fixed here, with no purchase check.
		yPosition = -3.5f;

		chooseSpawn = Random.Range (0,100);
		
		if(chooseSpawn < 50){
			left = true;
		}
		else{
			right = true;
		}
		
		if(left){
			// Starts just outside the view at viewport x -0.15 or 1.15 and depth 35, nearer the
			// edge than the -0.35 and 1.35 used by Enemy05Script.
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.15f,0,35));
			enemy.transform.position = new Vector3(enemy.transform.position.x,Random.Range(3.5f,yPosition),enemy.transform.position.z);
			// The exit bound is x times -0.85; for example x = -20 gives -20 + 37 = 17.
			boundsRight = enemy.transform.position.x + (enemy.transform.position.x * -1.85f);
		}
		
		if(right){
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.15f,0,35));
			enemy.transform.position = new Vector3(enemy.transform.position.x,Random.Range(3.5f,yPosition),enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + (enemy.transform.position.x * -1.85f);
		}
	}
	

	private void Update () {
		// Only inside the 1.05-scaled wall positions is the enemy tagged EnemyChar; outside it is
		// Untagged.
		if(enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.05f){
			if(enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.05f){
				enemy.gameObject.tag = "EnemyChar";
			}
			else{
				enemy.gameObject.tag = "Untagged";
			}
		}
		else{
			enemy.gameObject.tag = "Untagged";
		}

		// Moves 0.65 of Gameplay.enemySpeed each frame in its travel direction.
		if(right == true){   
			enemy.transform.position = new Vector3(enemy.transform.position.x - Gameplay.enemySpeed * 0.65f,enemy.transform.position.y,enemy.transform.position.z);
		}
		
		if(left == true){   
			enemy.transform.position = new Vector3(enemy.transform.position.x + Gameplay.enemySpeed * 0.65f,enemy.transform.position.y,enemy.transform.position.z);
		}
		
		if(left && enemy.transform.position.x > boundsRight){
			Destroy (gameObject);
		}
		
		if(right && enemy.transform.position.x < boundsLeft){
			Destroy (gameObject);
		}

		if(Gameplay.collided == true){
			Instantiate(explosion,transform.position,Quaternion.identity);
			Destroy (gameObject);
		}
	}

	private void OnTriggerEnter(Collider other) {

		// hit keeps a kill from scoring twice before the deferred Destroy runs at frame end.
		// bullets must hold at least four markers, and the four shots spawn at their positions
		// with no rotation. Only a Bullet is destroyed alongside the enemy.
		if (other.gameObject.tag == "Bullet" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy (other.gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			// Integer Range gives a Z roll of 0 to 359 degrees.
			Instantiate(enemy01a,transform.position,Quaternion.Euler(0,0,Random.Range(0,360)));
			Instantiate (bullet06,bullets[0].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[1].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[2].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[3].transform.position,Quaternion.identity);
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "BulletExplodeShot" && hit == false) {
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.Euler(0,0,Random.Range(0,360)));
			Instantiate (bullet06,bullets[0].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[1].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[2].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[3].transform.position,Quaternion.identity);
			Destroy (gameObject);
		}
		
		if(other.gameObject.tag == "Laser" && hit == false){
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.Euler(0,0,Random.Range(0,360)));
			Instantiate (bullet06,bullets[0].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[1].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[2].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[3].transform.position,Quaternion.identity);
			Destroy (gameObject);
		}

		if(other.gameObject.tag == "PlayerShield" && hit == false){
			hit = true;
			Gameplay.playerScore += 125;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.Euler(0,0,Random.Range(0,360)));
			Instantiate (bullet06,bullets[0].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[1].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[2].transform.position,Quaternion.identity);
			Instantiate (bullet06,bullets[3].transform.position,Quaternion.identity);
			Destroy (gameObject);
		}
		
	}

}
