/*
 * Keeps this object on the player's position and rotation while the game runs with shipGun 11, and
 * destroys the object once either condition fails.
 */
using UnityEngine;

public class MagnetFollow : MonoBehaviour {
    GameObject magnet;
    GameObject player;
	// Use this for initialization
	void Start () {
        // Found once by tag, so Update assumes the player still exists.
        player = GameObject.FindGameObjectWithTag("PlayerChar");
        magnet = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(Gameplay.shipGun == 11 && Gameplay.gameOn)
        {
            magnet.transform.position = player.transform.position;
            magnet.transform.rotation = player.transform.rotation;
        }
        else
        {
            Destroy(magnet);
        }
	}
}
