/*
 * Runs a bonus enemy that crosses the screen from a random side and never shoots. When a bullet,
 * explosive shot, laser or shield hits it, it scores 500 once, plays hit and pickup sounds, and
 * leaves an explosion and an enemy01a instance. Spawn overshoot, exit bound factor and 1.15 wall
 * scale match Enemy05Script, while its speed is 0.65 of Gameplay.enemySpeed.
 */
using UnityEngine;

public class EnemyCoinSpecial : MonoBehaviour {
	
	public GameObject explosion;
	
	public GameObject enemy01a;
	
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

		// Without a removeads purchase the lowest spawn height is -2.84 instead of -3.5.
		if(Unibiller.GetPurchaseCount("removeads") < 1){
			yPosition = -2.84f;
		}
		else{
			yPosition = -3.5f;
		}
		
		// 0 to 49 gives left and 50 to 99 right, since the integer upper limit is excluded.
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
			// The exit bound is x times -0.75; for example x = -20 gives 15, and a right start at
			// x = 20 gives -15.
			boundsRight = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
		}
		
		if(right){
			enemy.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1.35f,0,35));
			enemy.transform.position = new Vector3(enemy.transform.position.x,Random.Range(3.5f,yPosition),enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
		}
	}
	
	
	private void Update () {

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
		
		// A global collision removes this enemy with an explosion and no score.
		if(Gameplay.collided == true){
			Instantiate(explosion,transform.position,Quaternion.identity);
			Destroy (gameObject);
		}
	}
	
	private void OnTriggerEnter(Collider other) {
		
		// hit stops a second trigger in the same frame from scoring again, since Destroy is
		// deferred to frame end. That is also why the explosion and enemy01a can still use
		// transform.position after Destroy(gameObject). Only the Bullet branch destroys the other
		// object.
		if (other.gameObject.tag == "Bullet" && hit == false) {
			hit = true;
			Gameplay.playerScore += 500;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			AudioManager.Instance.PlayPowerupPickup();
			Destroy(gameObject);
			Destroy (other.gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.identity);
		}
		
		if (other.gameObject.tag == "BulletExplodeShot" && hit == false) {
			hit = true;
			Gameplay.playerScore += 500;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			AudioManager.Instance.PlayPowerupPickup();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.identity);
		}
		
		if(other.gameObject.tag == "Laser" && hit == false){
			hit = true;
			Gameplay.playerScore += 500;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			AudioManager.Instance.PlayPowerupPickup();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.identity);
		}
		
		if(other.gameObject.tag == "PlayerShield" && hit == false){
			hit = true;
			Gameplay.playerScore += 500;
			Gameplay.doubleCheck = true;
			AudioManager.Instance.PlayEnemyHit0001();
			AudioManager.Instance.PlayPowerupPickup();
			Destroy(gameObject);
			Instantiate(explosion,transform.position,Quaternion.identity);
			Instantiate(enemy01a,transform.position,Quaternion.identity);
		}
		
	}
}
