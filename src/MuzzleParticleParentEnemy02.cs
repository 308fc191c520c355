using UnityEngine;

/// <summary>
/// Parents this muzzle effect to the object tagged BulletSpawnEnemy02 so it moves with that spawn
/// point.
/// </summary>
public class MuzzleParticleParentEnemy02 : MonoBehaviour {

	// Use this for initialization
	GameObject bulletshooter;
	void Start () 
	{
		bulletshooter = GameObject.FindGameObjectWithTag("BulletSpawnEnemy02");
		gameObject.transform.parent = bulletshooter.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
