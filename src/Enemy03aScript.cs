using UnityEngine;

/// <summary>
/// Pulses the object's alpha between colorLow and colorHigh, with the rate tied to distance from x
/// = 0.
/// </summary>
public class Enemy03aScript : MonoBehaviour {
	Color color;
	public GameObject border;
	public float speed = 1.0f;
	public float colorLow = 0.5f;
	public float colorHigh = 1.0f;
	bool choose = true;
	bool goUp;
	bool left;
	bool right;
	bool goDown = true;


	// Use this for initialization
	void Start () {
		border = gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 1f;
		choose = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Side is chosen once on the first Update from where the object sits.
		if (choose) {
			if (border.transform.position.x >= 0.1f) {
				right = true;
			}
			else {
				left = true;
			}
			choose = false;
		}
		// speed is |x| / 3, so the step stays positive on either side of x = 0. Near x = 0 the step
		// becomes very large.
		speed = Mathf.Abs(border.transform.position.x) / 3;
		// Applies last frame's alpha before this frame's change.
		border.GetComponent<Renderer>().material.color = color;
		if (color.a <= colorLow) {
			goDown = false;
			goUp = true;
		}
		if (color.a >= colorHigh) {
			goUp = false;
			goDown = true;
		}
		if (right) {
			if (goDown) {
				color.a -= Time.deltaTime / speed;
			}
			if (goUp) {
				color.a += Time.deltaTime / speed;
			}
		}
		if (left) {
			if (goDown) {
				color.a -= Time.deltaTime / speed;
			}
			if (goUp) {
				color.a += Time.deltaTime / speed;
			}
		}
	}
}
