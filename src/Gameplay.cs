using UnityEngine;

/// <summary>
/// Runs a game: starts it when gameOn is raised, spawns enemies and power-ups, flies the ship to
/// each tap and fires the current gun there, shows score and ammo, and ends the game when the
/// ship has collided. Other scripts raise the static flags; Update serves them the next frame.
/// </summary>
public class Gameplay : MonoBehaviour
{
	public static bool gameOn;
	public static bool collided;
	public static bool doubleCheck;
	public static bool immune;
	public static bool shieldPop;
	public static bool bulletMissilePresent;
	public static int playerScore;
	public static int shipAmmo;
	public static int shipGun;
	public static float enemySpeed = 0.06f;
	public static GameObject rightWallLocation;
	public static GameObject leftWallLocation;

	public GameObject rightWall;
	public GameObject leftWall;
	public GameObject playerShip;
	public GameObject pathCircle;
	public GameObject muzzleFlash;
	public GameObject[] enemies;
	public GameObject[] powerUps;
	// Indexed by shipGun; gun 6 is the laser and fires no prefab.
	public GameObject[] shots;
	public TextMesh scoreText;
	public TextMesh ammoText;

	GameObject ship;
	GameObject circle;
	bool playing;
	Vector3 tapPos;
	float shipSpeed = 0.05f;
	float enemyTimer;
	float enemyTime = 2f;
	float powerTimer;
	float powerTime = 9f;
	float immuneTimer;

	void Start ()
	{
		rightWallLocation = rightWall;
		leftWallLocation = leftWall;
	}

	void Update ()
	{
		// collided stays raised after a game until the next one starts, so the menu can wait on it.
		if (gameOn == true && playing == false)
		{
			StartGame();
		}
		else if (gameOn == true && collided == true)
		{
			GameOver();
		}

		if (gameOn == true && ship != null)
		{
			enemyTimer += Time.deltaTime;
			if (enemyTimer > enemyTime)
			{
				Instantiate(enemies[Random.Range(0, enemies.Length)], new Vector3(0, 0, 0), Quaternion.identity);
				enemyTimer = 0;
			}
			powerTimer += Time.deltaTime;
			if (powerTimer > powerTime)
			{
				Instantiate(powerUps[Random.Range(0, powerUps.Length)], new Vector3(0, 0, 0), Quaternion.identity);
				powerTimer = 0;
			}

			if (Input.GetMouseButtonDown(0))
			{
				tapPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				tapPos.z = 0;
				circle.transform.position = tapPos;
				ship.transform.rotation = Quaternion.Euler(0, 0, Mathf.Atan2(tapPos.y - ship.transform.position.y, tapPos.x - ship.transform.position.x) * Mathf.Rad2Deg);
				Fire();
			}
			// Speed is per 60 fps frame, scaled so the ship flies at the same pace at any frame rate.
			ship.transform.position = Vector3.MoveTowards(ship.transform.position, circle.transform.position, shipSpeed * Time.deltaTime * 60);
		}

		PlayerScript.magnet = shipGun == 11;
		PlayerScript.bulletShield = shipGun == 12;

		// A shield hit protects for about a second, not for ever.
		if (immune == true)
		{
			immuneTimer += Time.deltaTime;
			if (immuneTimer > 1f)
			{
				immune = false;
				immuneTimer = 0;
			}
		}

		if (doubleCheck == true)
		{
			scoreText.text = playerScore.ToString();
			ammoText.text = shipAmmo.ToString();
			doubleCheck = false;
		}
	}

	void StartGame ()
	{
		playing = true;
		collided = false;
		immune = false;
		bulletMissilePresent = false;
		PlayerScript.laser = false;
		playerScore = 0;
		shipAmmo = 100;
		shipGun = 1;
		enemyTimer = 0;
		powerTimer = 0;
		ship = Instantiate(playerShip, new Vector3(0, 0, 0), Quaternion.identity);
		circle = Instantiate(pathCircle, new Vector3(0, 0, 0), Quaternion.identity);
		AudioManager.Instance.PlayPlayerTakeOff();
		if (SaveManager.musicEnabled == 1)
		{
			AudioManager.switchMusic1 = true;
		}
		doubleCheck = true;
	}

	// One ammo a shot; with none left nothing fires.
	void Fire ()
	{
		if (shipAmmo <= 0)
		{
			return;
		}
		if (shipGun == 6)
		{
			PlayerScript.laser = true;
		}
		else if (shots[shipGun].GetComponent<MissileBullet>() != null)
		{
			// Only one missile flies at a time; MissileBullet clears the flag when it is spent.
			if (bulletMissilePresent == true)
			{
				return;
			}
			bulletMissilePresent = true;
			Instantiate(shots[shipGun], ship.transform.position, ship.transform.rotation);
		}
		else
		{
			Instantiate(shots[shipGun], ship.transform.position, ship.transform.rotation);
		}
		Instantiate(muzzleFlash, ship.transform.position, ship.transform.rotation);
		AudioManager.Instance.PlayWhoosh();
		shipAmmo--;
		doubleCheck = true;
	}

	void GameOver ()
	{
		playing = false;
		gameOn = false;
		if (SaveManager.currentShip == 1 && playerScore > SaveManager.bestScore01)
		{
			SaveManager.bestScore01 = playerScore;
		}
		else if (SaveManager.currentShip == 2 && playerScore > SaveManager.bestScore02)
		{
			SaveManager.bestScore02 = playerScore;
		}
		else if (SaveManager.currentShip == 3 && playerScore > SaveManager.bestScore03)
		{
			SaveManager.bestScore03 = playerScore;
		}
		else if (SaveManager.currentShip == 4 && playerScore > SaveManager.bestScore04)
		{
			SaveManager.bestScore04 = playerScore;
		}
		else if (SaveManager.currentShip == 5 && playerScore > SaveManager.bestScore05)
		{
			SaveManager.bestScore05 = playerScore;
		}
		else if (SaveManager.currentShip == 6 && playerScore > SaveManager.bestScore06)
		{
			SaveManager.bestScore06 = playerScore;
		}
		else if (SaveManager.currentShip == 7 && playerScore > SaveManager.bestScore07)
		{
			SaveManager.bestScore07 = playerScore;
		}
		else if (SaveManager.currentShip == 8 && playerScore > SaveManager.bestScore08)
		{
			SaveManager.bestScore08 = playerScore;
		}
		SaveManager.gamesPlayed++;
		SaveManager.totalPoints += playerScore;
		// Also keeps the coins picked up during the game.
		SaveManager.SaveData();
	}
}
