/*
 * Drives one decorative menu ship. Start parents it under the "MenuSpawner" object, or destroys it
 * if no spawner has started, then picks a side at even odds and places it just off screen at a
 * random height. Update moves it across and destroys it past a mirrored bound. Touching an
 * "EnemyChar" or "Button" object blows it up.
 */
using UnityEngine;

public class MenuSpawnScript : MonoBehaviour
{
	public GameObject explosion;
	GameObject menuSpawner;
	GameObject enemy;
	int chooseSpawn;
	bool left;
	bool right;
	float boundsLeft;
	float boundsRight;
	float speed;
	
	void Start ()
	{
		enemy = gameObject;
		
		if(MenuSpawnScript01.visible == true)
		{
			menuSpawner = GameObject.FindGameObjectWithTag("MenuSpawner");
			enemy.transform.parent = menuSpawner.transform;
		}
		else
		{
			Destroy (gameObject);
		}
		// Integer Random.Range excludes the top, so 0–49 picks left and 50–99 picks right.
		chooseSpawn = Random.Range(0,100);
		
		if(chooseSpawn < 50)
		{
			left = true;
		}
		else
		{
			right = true;
		}
		
		if (left == true)
		{
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3(-0.35f , 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range(-3.5f, 1.4f), enemy.transform.position.z);
			// This equals -0.75 times the start x; a ship entering at x = -8 is removed once it
			// passes x = 6.
			boundsRight = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
		}
		if (right == true)
		{
			enemy.transform.position = Camera.main.ViewportToWorldPoint (new Vector3(1.35f , 0, 35));
			enemy.transform.position = new Vector3(enemy.transform.position.x, Random.Range(-3.5f, 1.4f), enemy.transform.position.z);
			boundsLeft = enemy.transform.position.x + (enemy.transform.position.x * -1.75f);
			// Turned to face left, its direction of travel.
			enemy.transform.Rotate(0,0,180);
		}
		
		// With Time.deltaTime * 60 in Update, speed is the distance per frame at 60 frames per
		// second, at 0.75 to 2.25 times Gameplay.enemySpeed.
		speed = Gameplay.enemySpeed * Random.Range(0.75f, 2.25f);
	}
	
	void Update ()
	{
		if (right == true)
		{
			enemy.transform.position = new Vector3(enemy.transform.position.x - speed * Time.deltaTime * 60, enemy.transform.position.y, enemy.transform.position.z);
		}
		if(left == true)
		{
			enemy.transform.position = new Vector3(enemy.transform.position.x + speed * Time.deltaTime * 60, enemy.transform.position.y, enemy.transform.position.z);
		}
		if (left == true && enemy.transform.position.x > boundsRight)
		{				
			Destroy(gameObject);
		}
		if (right == true && enemy.transform.position.x < boundsLeft)
		{				
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter (Collider other) 
    {
		if (other.gameObject.tag == "EnemyChar")
		{
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so transform is still valid here.
			Instantiate(explosion, transform.position, Quaternion.identity);
		}
		if (other.gameObject.tag == "Button")
		{
			AudioManager.Instance.PlayEnemyHit0001();
			Destroy(gameObject);
			Instantiate(explosion, transform.position, Quaternion.identity);
		}
	}
}
