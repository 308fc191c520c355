/*
 * Drives one pickup that spawns on a random side of the screen, drifts across it, and applies a
 * power effect chosen by its tag when the player touches it. Start picks the side and height once.
 * Update moves the object each frame at a fraction of the shared Gameplay.enemySpeed, and destroys
 * it with an explosion when it passes the far wall or when Gameplay.collided is set.
 * OnTriggerEnter writes the effect into Gameplay's static state, may report a Play Games
 * achievement and save a SaveManager flag, then destroys the pickup.
 */
using UnityEngine;
using GooglePlayGames;

public class PowerScript : MonoBehaviour
{
	/// <summary>
	/// Spawned at the pickup's position whenever it leaves without being collected: past a wall, or
	/// on a Gameplay collision.
	/// </summary>
	public GameObject explosion;
	public GameObject pickupParticle;
	private GameObject point;
	/// <summary>
	/// Holds a roll from 0 to 99; values below 50 choose the left side, so each side gets 50 of the
	/// 100 values.
	/// </summary>
	private int chooseSpawn;
	/// <summary>
	/// Start sets exactly one of left and right, and it never changes afterwards, so it fixes both
	/// the travel direction and which wall check applies.
	/// </summary>
	private bool left;
	private bool right;
	/// <summary>
	/// Set at the end of the first player contact, so later trigger events in the same frame cannot
	/// apply the power again before the deferred Destroy takes effect.
	/// </summary>
	private bool hit = false;
	/// <summary>
	/// Lower bound of the random spawn height, set in Start from the purchase count; the upper
	/// bound is fixed at 3.5.
	/// </summary>
	private float yPosition;
	/// <summary>
	/// Spawned by Power11, and bulletShield by Power12, only when the ship does not already hold
	/// that gun.
	/// </summary>
	public GameObject magnet;
	public GameObject bulletShield;

	// Use this for initialization
	void Start ()
	{
	    point = gameObject;
		// A purchase count below one for "removeads" gives a lower bound of -2.97; otherwise the
		// bound is -3.50.
		if (Unibiller.GetPurchaseCount ("removeads") < 1) {
				yPosition = -2.97f;
		} else {
				yPosition = -3.50f;
		}
				
						chooseSpawn = Random.Range(0,100);
		if(chooseSpawn < 50){
			left = true;
		}else{
			right = true;
		}
		// Left spawns at x = -7 and moves toward +x; right spawns at x = 7 and moves toward -x.
		// The height is a random float between 3.5 and yPosition.
		if(left){
			point.transform.position = new Vector3(-7f, Random.Range(3.5f,yPosition), point.transform.position.z);
		}
		if(right){
			point.transform.position = new Vector3(7f, Random.Range(3.5f,yPosition), point.transform.position.z);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The step is per frame and not scaled by time. For example, with enemySpeed 0.1 the
		// pickup moves 0.07 units each frame.
		if (right){
			point.transform.position = new Vector3(point.transform.position.x - Gameplay.enemySpeed*.7f, point.transform.position.y, point.transform.position.z);
		}
		if (left){
			point.transform.position = new Vector3(point.transform.position.x + Gameplay.enemySpeed*.7f, point.transform.position.y, point.transform.position.z);
		}
		// A pickup counts as escaped 0.05 units beyond the wall it travels toward. The wall's
		// localPosition is compared with this object's world position.
		if(left && point.transform.position.x > (Gameplay.rightWallLocation.transform.localPosition.x + 0.05f)){
			Instantiate(explosion, this.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		if(right && point.transform.position.x < (Gameplay.leftWallLocation.transform.localPosition.x - 0.05f)){
			Instantiate(explosion, this.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		// A shared collision flag clears every pickup on screen at once, each with its own
		// explosion.
		if(Gameplay.collided)
		{
			Instantiate(explosion, this.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}

	}
		void OnTriggerEnter (Collider other)
		{
	
			// Only the first contact with the PlayerChar tag is handled; any other collider is
			// ignored.
			if (other.gameObject.tag == "PlayerChar" && hit == false) {
				// Cleared for every player contact, whichever tag the pickup carries.
				Gameplay.bulletMissilePresent = false;
				if (gameObject.tag == "Power01") {
						// Every tagged pickup adds 30 ammo and caps it at 100. For example, 80
						// becomes 110 and is clamped to 100, while 70 becomes exactly 100 and
						// stays.
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						// shipGun takes the number in the tag, from 1 to 12. The Power11 and
						// Power12 branches read it before overwriting it.
						Gameplay.shipGun = 1;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
				
						// The achievement is reported only while the saved flag is 0 and Play
						// Games is enabled. The flag is then set to 1 and saved, so the report
						// happens once per saved state. With Play Games off, the flag stays 0 and
						// a later pickup can still report. The callback ignores the result.
						if (SaveManager.powerup01 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup01 = 1;
										SaveManager.SaveData ();
								}
						}
						// Destroy is deferred to the end of the frame, so execution continues
						// through the remaining tag checks, the sound and the hit flag.
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power02") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 2;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						if (SaveManager.powerup02 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup02 = 1;
										SaveManager.SaveData ();
								}
						}
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power03") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 3;
						if (SaveManager.powerup03 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup03 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power04") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 4;
				
						if (SaveManager.powerup04 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup04 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power05") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 5;
						if (SaveManager.powerup05 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup05 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power06") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 6;
						if (SaveManager.powerup06 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup06 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power07") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 7;
						if (SaveManager.powerup07 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup07 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power08") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 8;
						if (SaveManager.powerup08 == 0) {
								if (SaveManager.gPlusEnabled == 1) {
										// achievement not previously unlocked
										PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_PLACEHOLDER", 1, (bool success) => { });
										SaveManager.powerup08 = 1;
										SaveManager.SaveData ();
								}
						}
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				// Power09 and Power10 apply only the shared ammo, score and gun changes and the
				// particle, with no achievement step.
				if (gameObject.tag == "Power09") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 9;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power10") {
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 10;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power11") {
						// Spawns the magnet at the origin only when switching from another gun, so
						// a repeated Power11 pickup does not add a second one. The check must run
						// before shipGun is set to 11 below.
						if (Gameplay.shipGun != 11) {
								Instantiate (magnet, new Vector3 (0, 0, 0), Quaternion.identity);
						} 
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 11;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				if (gameObject.tag == "Power12") {
						// Same guard as Power11: the shield is spawned only when the current gun
						// is not already 12.
						if (Gameplay.shipGun != 12) {
								Instantiate (bulletShield, new Vector3 (0, 0, 0), Quaternion.identity);
						}
						Gameplay.shipAmmo += 30;
						if (Gameplay.shipAmmo >= 101) {
							Gameplay.shipAmmo = 100;
						}
						Gameplay.playerScore += 50;
						Gameplay.doubleCheck = true;
						Gameplay.shipGun = 12;
						Instantiate (pickupParticle, this.transform.position, Quaternion.identity);
						Destroy (gameObject);
				}
				// Plays for any player contact that passes the check above, even if the tag
				// matches none of the twelve branches and so the pickup is not destroyed.
				AudioManager.Instance.PlayPowerupPickup();
				// Set last, so a pickup with an unmatched tag stays in the scene but cannot
				// trigger again.
				hit = true;
		
		}
}
}
