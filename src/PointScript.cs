/*
 * Works as an ammo pickup: touching the player adds ammo and 10 points, and the end of the game
 * explodes it away.
 */
using UnityEngine;

public class PointScript : MonoBehaviour 
{
	GameObject gamePoint;
	GameObject gamePointParent;
	bool hit;
	public GameObject gamePointExplode;
	
	void Start ()
	{
        gamePoint = gameObject;
	}
	
	void Update ()
	{
		if (Gameplay.gameOn == false)
		{
			Instantiate(gamePointExplode, gamePoint.transform.position, Quaternion.identity);
			Destroy(gamePoint);
		}
	}
	
	void OnTriggerEnter (Collider other) 
    {		
		if (other.gameObject.tag == "PlayerChar" && hit == false )
		{
			if (SaveManager.currentShip == 8)
			{
				// Ship 8 gets 10 ammo and the others 5; the cap below turns 98 + 5 = 103 into 100.
				Gameplay.shipAmmo += 10;
			}
			else
			{
			Gameplay.shipAmmo += 5;
			}
			Gameplay.playerScore += 10;
			if (Gameplay.shipAmmo >= 101)
			{
				Gameplay.shipAmmo = 100;
			}
			Gameplay.doubleCheck = true;
            AudioManager.Instance.PlayAmmoPickup();
			Instantiate(gamePointExplode, gamePoint.transform.position, Quaternion.identity);
			Destroy(gamePoint);
			// Destroy is deferred, so hit stops a second trigger in the same frame from paying out
			// twice.
			hit = true;
		}
    }
}
