/*
 * Pulses this object's scale up and down between lowScale and highScale, using only the y scale to
 * decide when to turn around. Start turns growing on. Each frame, Update moves all three axes by
 * the same step and flips the grow/shrink pair when a bound is crossed.
 */
using UnityEngine;

public class ExpandContract : MonoBehaviour 
{

	GameObject thingToShrink;
	bool grow = false;
	bool shrink = false;
	public float speed = 0.002f;
    

	public float lowScale;
	public float highScale;

	// Use this for initialization
	void Start () 
	{
		thingToShrink = this.gameObject;
		grow = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(grow)
		{
			if(thingToShrink.transform.localScale.y <= highScale)
			{
				// The step is speed per frame at 60 fps, scaled by deltaTime. For example, speed
				// 0.002 with deltaTime 1/60 adds 0.002 per frame, or 0.12 per second. The bound is
				// checked before stepping, so y can end one step past highScale.
				thingToShrink.transform.localScale = new Vector3(thingToShrink.transform.localScale.x + speed * Time.deltaTime * 60f, 
					thingToShrink.transform.localScale.y + speed * Time.deltaTime * 60f,thingToShrink.transform.localScale.z + speed * Time.deltaTime * 60f);
			}
			else
			{
				grow = false;
				shrink = true;
			}
		}
		// This is not an else, so on the frame grow turns off this block already starts shrinking.
		if(shrink)
		{
			if(thingToShrink.transform.localScale.y >= lowScale)
			{
				thingToShrink.transform.localScale = new Vector3(thingToShrink.transform.localScale.x - speed * Time.deltaTime * 60f, 
					thingToShrink.transform.localScale.y - speed * Time.deltaTime * 60f,thingToShrink.transform.localScale.z - speed * Time.deltaTime * 60f);
			}
			else
			{
				grow = true;
				shrink = false;
			}
		}
	}
}
