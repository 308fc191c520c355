/*
 * Waits howLong seconds, then fades this object's material alpha from 1 to below zero at 1/speed
 * per second, then destroys the object.
 */
using UnityEngine;

public class FadeAfterTime : MonoBehaviour {

	public GameObject border;
	Color color;
	
	bool goDown = false;
	
	public float speed =1f;
	
	float timer;
	public float howLong;
	
	bool done;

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
		
		if(!done)
		{
			timer += Time.deltaTime;
			
			// The color is applied before alpha changes, so the material always shows the previous
			// frame's alpha.
			border.GetComponent<Renderer>().material.color = color;
			
			if(timer >= howLong)
			{
				goDown = true;
			}
			
			if(goDown)
			{
				// With speed 1 the fade takes about one second; a larger speed fades more slowly.
				color.a -= Time.deltaTime / speed;
			}
			
			if(color.a < 0)
			{
				done = true;
			}
		}
		
		if(done)
		{
			Destroy (border);
		}
			
	}
}
