using UnityEngine;

/// <summary>
/// While Gameplay.shipGun is 12 and the game is on, keeps this object on the player's position and
/// spins it about z. Otherwise it destroys the object.
/// </summary>
public class BulletShieldFollow : MonoBehaviour {

	GameObject bulletShield;
	GameObject player;
	public float speed = 1;

	void Start () {

		player = GameObject.FindGameObjectWithTag("PlayerChar");
		bulletShield = this.gameObject;

	}

	void Update () {
		if (Gameplay.shipGun == 12 && Gameplay.gameOn == true) {
			bulletShield.transform.position = player.transform.position;
		}

		else
			Destroy(bulletShield);

		gameObject.transform.Rotate(0, 0, speed * 3 * Time.deltaTime * 60);
	}
}
