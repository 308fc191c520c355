/*
 * Makes this object's alpha bounce between colorLow and colorHigh at 1/speed per second, starting
 * fully opaque and heading down.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour {

	public GameObject border;
	Color color;
	
	bool goUp = false;
	bool goDown = true;
	
	public float speed =1f;
	public float colorLow = .5f;
	public float colorHigh = 1f;

	// Use this for initialization
	void Start () 
	{
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		border.GetComponent<Renderer>().material.color = color;
		
		// Each bound check sets one flag and clears the other, so only one direction is active at
		// a time. With the defaults, half a second down plus half a second up gives a one-second
		// cycle.
		if(color.a <= colorLow)
		{
			goDown = false;
			goUp = true;
		}
		if(color.a >= colorHigh)
		{
			goUp = false;
			goDown = true;
		}
		
		if(goDown)
		{
			color.a -= Time.deltaTime / speed;
		}
		if(goUp)
		{
			color.a += Time.deltaTime / speed;
		}
	}
}
