/*
 * Runs the player ship's death and its looping weapon effects. Collisions only set the static
 * explode flag; the next Update plays the fail sound, spawns explosions and destroys both the ship
 * and the "PlayerPathCircle" object. Each frame it also shows the laser child only while laser is
 * set and Gameplay.shipGun is 6. It sets the volume of the laser, magnet (gun 11) and shield (gun
 * 12) effects from SaveManager.audioEnabled.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour 
{
    public GameObject explosion;
    public GameObject turnParticleEmitter;
	public static bool laser;
	public GameObject bulletLaser;
	public static bool explode = false;
	GameObject alsoDestroy;
	
	public static bool magnet;
	public GameObject magnetParticle;
	
	public static bool bulletShield;
	GameObject bulletParticle;

	// Use this for initialization
	void Start ()
	{
		bulletLaser.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (explode == true) 
		{
            AudioManager.Instance.PlayFail();
            // Cleared before destroying, since the static flag outlives this object and would make
            // the next PlayerScript explode at once.
            explode = false;
			Gameplay.collided = true;
			Instantiate(explosion, transform.position, Quaternion.identity);
			Instantiate(explosion, transform.position, Quaternion.identity);
			alsoDestroy = GameObject.FindGameObjectWithTag("PlayerPathCircle");
			Destroy(alsoDestroy);
			Destroy (gameObject);
		}
		if(laser == true && Gameplay.shipGun == 6)
		{
			bulletLaser.gameObject.SetActive(true);
			// Only 1 means sound on; any other value mutes.
			if (SaveManager.audioEnabled == 1)
			{
				bulletLaser.gameObject.GetComponent<AudioSource>().volume = 0.7f;
			}
			else
			{
				bulletLaser.gameObject.GetComponent<AudioSource>().volume = 0;
			}
		}
		else
		{
			bulletLaser.gameObject.SetActive(false);
		}
		if(magnet == true && Gameplay.shipGun == 11)
		{
			// Looked up by tag each frame rather than cached.
			magnetParticle = GameObject.FindGameObjectWithTag("Magnet");
			if (SaveManager.audioEnabled == 1)
			{
				magnetParticle.gameObject.GetComponent<AudioSource>().volume = 0.6f;
			}
			else
			{
				magnetParticle.gameObject.GetComponent<AudioSource>().volume = 0;
			}
		}
		
		if(bulletShield == true && Gameplay.shipGun == 12)
		{
			bulletParticle = GameObject.FindGameObjectWithTag("BulletShield");
            if (SaveManager.audioEnabled == 1)
            {
                bulletParticle.gameObject.GetComponent<AudioSource>().volume = 0.6f;
            }
            else
            {
                bulletParticle.gameObject.GetComponent<AudioSource>().volume = 0;
            }
		}
	}
	
    void OnTriggerEnter(Collider other)
    {
		// Enemy bullets are always consumed; they kill the ship only when Gameplay.immune is
		// false.
		if (other.gameObject.tag == "EnemyBullet")
		{
			if(Gameplay.immune == false)
			{
			Destroy (other.gameObject);
			explode = true;
			}
			else if(Gameplay.immune == true)
			{
				Destroy (other.gameObject);
			}
		}
        // Walls kill regardless of immunity.
        if (other.gameObject.tag == "Walls")
        {
            explode = true;
        }
		if (other.gameObject.tag == "EnemyChar")
		{
			if (Gameplay.immune == false)
			{
			Destroy (other.gameObject);
			explode = true;
			}
			else if(Gameplay.immune == true)
			{
			Destroy (other.gameObject);
			}
		}
    }
}
