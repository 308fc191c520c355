/*
 * Runs a shooting enemy that enters from a random side, crosses the screen at a fixed height,
 * fires one burst, and is removed past its exit bound, when hit, or when Gameplay.collided is set.
 * Start fixes the side, height, bound and drop. Update tags, moves, fires and checks removal.
 * OnTriggerEnter scores the kill once and drops ammo. Speed, walls, score and the collided flag
 * are static Gameplay state.
 */
using UnityEngine;

public class Enemy05Script : MonoBehaviour {

	public GameObject explosion;

	public GameObject muzzleParticle;

	public GameObject[] ammoDrop;

	public GameObject bullet;

	public GameObject bulletSpawn;

	private GameObject enemy;

	private bool hit;

	private int chooseSpawn;

	private bool left;

	private bool right;

	private float boundsLeft;

	private float boundsRight;

	private float timeChoice;

	private float timeChoice2;

	private float yPosition;

	private float chosenRandom;

	private int chosen;

	private void Start () {

		enemy = gameObject;

		// Without a removeads purchase the lowest spawn height is -2.97 rather than -3.5.
		if(Unibiller.GetPurchaseCount("removeads") < 1){
			yPosition = -2.97f;
		}
		else{
			yPosition = -3.5f;
		}


		// Integer Range excludes 100, so 0 to 49 picks the left side and 50 to 99 the right, an
		// even split.
		chooseSpawn = Random.Range (0,100);

		if(chooseSpawn < 50){
			left = true;
		}
		else{
			right = true;
		}

		if(left){
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(-0.35f,0,35));
			enemy.transform.position = new Vector3(enemy.transform.position.x,Random.Range(3.5f,yPosition),enemy.transform.position.z);
			// The exit bound is x times -0.75; for example x = -20 gives -20 + 35 = 15, and a
			// right start at x = 20 gives -15.
			boundsRight = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
		}

		if(right){
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.35f,0,35));
			enemy.transform.position = new Vector3(enemy.transform.position.x,Random.Range(3.5f,yPosition),enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
			// Turned 180 degrees about Z to face its leftward travel.
			enemy.transform.Rotate(0,0,180);
		}

		timeChoice = 4;
		// Integer Range gives 0 to 99, so 0 to 91 (92 of 100) picks ammoDrop[0] and the rest
		// ammoDrop[1]; ammoDrop needs two entries.
		chosenRandom = Random.Range(0,100);
		if(chosenRandom <= 91f){
			chosen = 0;
		}
		else{
			chosen = 1;
		}
	}
	
	private void Update () {

		// Tagged EnemyChar only while x lies within both wall positions scaled by 1.15, otherwise
		// Untagged.
		if(enemy.transform.position.x <= Gameplay.rightWallLocation.transform.localPosition.x * 1.15f){
			if(enemy.transform.position.x >= Gameplay.leftWallLocation.transform.localPosition.x * 1.15f){
				enemy.gameObject.tag = "EnemyChar";
			}
			else{
				enemy.gameObject.tag = "Untagged";
			}
		}
		else{
			enemy.gameObject.tag = "Untagged";
		}


		if(right == true){   
			enemy.transform.position = new Vector3(enemy.transform.position.x - Gameplay.enemySpeed * 0.75f,enemy.transform.position.y,enemy.transform.position.z);
		}

		if(left == true){   
			enemy.transform.position = new Vector3(enemy.transform.position.x + Gameplay.enemySpeed * 0.75f,enemy.transform.position.y,enemy.transform.position.z);
		}


		// The burst starts 4 seconds after spawn and fires at most once per frame, then every
		// 0.175 s while timeChoice is at most 6: shots at 4, 4.175 … 5.925, twelve in all.
		timeChoice2 += Time.deltaTime;
		if(timeChoice2 >= timeChoice && timeChoice <= 6){

			Instantiate (muzzleParticle,bulletSpawn.transform.position,bulletSpawn.transform.rotation);
			Instantiate(bullet,bulletSpawn.transform.position,bulletSpawn.transform.rotation);


			timeChoice += .175f;
			AudioManager.Instance.PlayEnemyShoot();
		}

		if(left && enemy.transform.position.x > boundsRight){
			Destroy (gameObject);
		}

		if(right && enemy.transform.position.x < boundsLeft){
			Destroy (gameObject);
		}

		// A global collision explodes this enemy without scoring.
		if(Gameplay.collided == true){
			Instantiate(explosion,transform.position,Quaternion.identity);
			Destroy (gameObject);
		}
	}

	private void OnTriggerEnter(Collider other) {

		// hit blocks a second score, since Destroy takes effect only at frame end and another
		// trigger may arrive first; the explosion and drop still spawn at transform.position for
		// the same reason. Only a Bullet is destroyed with the enemy.
		if (other.gameObject.tag == "Bullet" && hit == false) {
			hit = true;
			Gameplay.playerScore += 250;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			Destroy (other.gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(ammoDrop[chosen],transform.position,Quaternion.identity);
		}

		if (other.gameObject.tag == "BulletExplodeShot" && hit == false) {
			hit = true;
			Gameplay.playerScore += 250;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(ammoDrop[chosen],transform.position,Quaternion.identity);
		}

		if(other.gameObject.tag == "Laser" && hit == false){
			hit = true;
			Gameplay.playerScore += 250;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(ammoDrop[chosen],transform.position,Quaternion.identity);
		}

		if(other.gameObject.tag == "PlayerShield" && hit == false){
			hit = true;
			Gameplay.playerScore += 250;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(ammoDrop[chosen],transform.position,Quaternion.identity);
		}
		
	}

}
