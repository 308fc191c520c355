using UnityEngine;

public class DestroyAfterTime : MonoBehaviour {
    
	public float timer2 = 2f;
	float timer;

	// Use this for initialization
	void Start () 
	{
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;
		
		// The test is strictly greater, so the object goes on the first frame after timer2
		// seconds, 2 by default.
		if(timer > timer2 )
		{		
			Destroy (gameObject);
		}
	}
}
