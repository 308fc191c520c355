using UnityEngine;

/// <summary>
/// At start, spawns the promo banner while SaveManager.showPromo is below 2 and counts the view up;
/// otherwise it spawns a random gameBanner. Later, whenever the static newBanner flag is set, it
/// spawns another random banner and clears the flag.
/// </summary>
public class GifSequence : MonoBehaviour {
	public GameObject[] gameBanner;
	public GameObject promoGameBanner;
	public static float bannerGame;
	public static bool newBanner;
	public static bool visible = true;

	void Start () {
		
		if (SaveManager.showPromo >= 2)
			Instantiate (gameBanner[Random.Range(0 , gameBanner.Length)], gameObject.transform.position, Quaternion.identity);
		else {
			Instantiate (promoGameBanner, gameObject.transform.position, Quaternion.identity);
			SaveManager.showPromo++;
		}

	}

	void FixedUpdate () {
	
		if(newBanner) {
			Instantiate (gameBanner[Random.Range(0 , gameBanner.Length)], gameObject.transform.position, Quaternion.identity);
			newBanner = false;
		}


	}
}
