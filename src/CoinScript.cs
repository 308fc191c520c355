using UnityEngine;

/// <summary>
/// On first touching the player, this coin adds 100 score, sets doubleCheck, counts a coin, plays a
/// sound and bursts. It also bursts when the game stops.
/// </summary>
public class CoinScript : MonoBehaviour {
	
	GameObject coin;
	GameObject coinParent;
	bool hit;
	public GameObject coinExplode;
	
	void Start () {
		
		coin = this.gameObject;

	}
	
	void Update () {
		if (Gameplay.gameOn == false) {
			Instantiate (coinExplode, coin.transform.position, Quaternion.identity);
			Destroy (coin);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "PlayerChar" && hit == false) {
			Gameplay.playerScore += 100;
			Gameplay.doubleCheck = true;
			SaveManager.currentCoins++;
			AudioManager.Instance.PlayCoinPickup();
			Instantiate (coinExplode, coin.transform.position, Quaternion.identity);
			Destroy (coin);
			// hit stops a second trigger from paying out again before Destroy takes effect.
			hit = true;
		}
	}
}
