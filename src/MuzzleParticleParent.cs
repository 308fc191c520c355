using UnityEngine;

/// <summary>
/// Parents this muzzle effect to the object tagged ShipTurning so it follows the ship's turning.
/// </summary>
public class MuzzleParticleParent : MonoBehaviour 
{
	GameObject bulletshooter;

	// Use this for initialization
	void Start () 
	{
		bulletshooter = GameObject.FindGameObjectWithTag("ShipTurning");
		gameObject.transform.parent = bulletshooter.transform;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
