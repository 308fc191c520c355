/*
 * Alpha starts at 0 and stays there for howLong seconds. It then rises at 1/speed per second until
 * it exceeds max, after which the material is no longer written.
 */
using UnityEngine;

public class FadeInAfterTime : MonoBehaviour {

	public GameObject border;
	Color color;
	
	bool goUp = false;
	
	public float speed =1f;
	
	float timer;
	public float howLong;
	
	bool done;

	public float max;

	// Use this for initialization
	void Start () 
	{
		border = this.gameObject;
		color = border.GetComponent<Renderer>().material.color;
		color.a = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(!done)
		{
			timer += Time.deltaTime;
			
			border.GetComponent<Renderer>().material.color = color;
			
			if(timer >= howLong)
			{
				goUp = true;
			}
			
			if(goUp)
			{
				color.a += Time.deltaTime / speed;
			}
			
			// The color is written before the increment, so the last alpha applied is the one just
			// below or at max.
			if(color.a > max)
			{
				done = true;
			}
		}
		
	}
}
