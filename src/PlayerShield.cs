/*
 * Gives the player a shield whose hit points depend on SaveManager.currentShip; ship 2 gets none.
 * Each enemy or enemy-bullet hit costs one point while Gameplay.immune and Gameplay.shieldPop are
 * false. Such a hit also plays a sound, spawns explosion2 and sets immune. The hit that takes HP
 * from 1 destroys the shield.
 */
using UnityEngine;

public class PlayerShield : MonoBehaviour
{
	/// <summary>
	/// Static, so a currentShip outside 1–8 keeps the value left by the previous shield.
	/// </summary>
	public static float HP = 0;
	public GameObject explosion2;	
	
	void Start ()
	{
		if (SaveManager.currentShip == 1)
		{
			HP = 1;
		}
		else if (SaveManager.currentShip == 2)
		{
			Destroy(gameObject);
		}
		else if	(SaveManager.currentShip == 3)
		{
			HP = 3;
		}
		else if	(SaveManager.currentShip == 4)
		{
			HP = 2;
		}
		else if	(SaveManager.currentShip == 5)
		{
			HP = 1;
		}
		else if	(SaveManager.currentShip == 6)
		{
			HP = 4;
		}
		else if	(SaveManager.currentShip == 7)
		{
			HP = 3;
		}
		else if	(SaveManager.currentShip == 8)
		{
			HP = 4;
		}
	}
	
	void Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other) 
    {		
		if (other.gameObject.tag == "EnemyChar" && Gameplay.immune == false && Gameplay.shieldPop == false)
		{
			if (HP > 1)
			{
			// Setting immune blocks further hits until it is cleared elsewhere; ship 4 starts at
			// 2, so its first hit leaves 1 and the second removes the shield.
			Gameplay.immune = true;
            AudioManager.Instance.PlayLoseShield();
            Instantiate(explosion2, transform.position, Quaternion.identity);
			HP--;
			}
			else
			{
			Gameplay.immune = true;
			HP--;
            AudioManager.Instance.PlayLoseShield();
            Instantiate(explosion2, transform.position, Quaternion.identity);
			Destroy(gameObject);
			}
		}
		
		if (other.gameObject.tag == "EnemyBullet" && Gameplay.immune == false && Gameplay.shieldPop == false)
		{
			if (HP > 1)
			{
			Gameplay.immune = true;
            AudioManager.Instance.PlayLoseShield();
            Instantiate(explosion2, transform.position, Quaternion.identity);
			HP--;
			}
			else
			{
			Gameplay.immune = true;
			HP--;
            AudioManager.Instance.PlayLoseShield();
            Instantiate(explosion2, transform.position, Quaternion.identity);
			Destroy(gameObject);
			}
		}
	}
}
