using UnityEngine;

public class Enemy01aScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Drifts opposite its right axis, so the random spawn rotation sets its heading.
		gameObject.transform.position -= transform.right/150 * Time.deltaTime * 60;
	}
}
