/*
 * Pulls this object toward the PlayerChar-tagged object each frame. The step depends on the
 * object's tag and on Gameplay.shipGun, so pickups reach the player faster with gun 11.
 */
using UnityEngine;

public class AmmoMoveTo : MonoBehaviour {
	GameObject ammo;
	GameObject player;
	public float moveTo = 0.0035f;

	void Start () {
		player = GameObject.FindGameObjectWithTag("PlayerChar");
		ammo = this.gameObject;
	}

	void Update () {

		// The *60 makes moveTo a per-frame step at 60 fps. Tutorial objects move at 0.8 of that
		// step.
		if (this.gameObject.tag == "Tutorial")
			ammo.transform.position = Vector3.MoveTowards(ammo.transform.position, player.transform.position, moveTo * Time.deltaTime/1.25f * 60);
		else if (Gameplay.shipGun == 11)
			ammo.transform.position = Vector3.MoveTowards(ammo.transform.position, player.transform.position, moveTo * 3.5f * Time.deltaTime * 60);
		else
			ammo.transform.position = Vector3.MoveTowards(ammo.transform.position, player.transform.position, moveTo * Time.deltaTime * 60);
	}
}
