using UnityEngine;

/// <summary>
/// Plays gifTextures as frames on the sprite renderer, advancing once more than changeNow seconds
/// pass. After the last frame it sets GifSequence.newBanner and destroys itself.
/// </summary>
public class GifSequence01 : MonoBehaviour {
	public SpriteRenderer gif;
	public Sprite[] gifTextures;
	float change;
	int current;
	public float game;
	public float changeNow = 0.035f;

	void Start () {
		
		GifSequence.bannerGame = game;

	}

	void Update () {
	
		gif.sprite = gifTextures[current];
		change += Time.deltaTime;
		if (change > changeNow) {
			current++;
			change = 0;
		}

		// Checking after the sprite assignment removes the banner before current is used past the
		// last index.
		if (current == gifTextures.Length) {
			GifSequence.newBanner = true;
			Destroy (gameObject);

		}

		if (GifSequence.visible != true)
			Destroy (gameObject);
	}
}
