/*
 * Sets the shared visible flag for MenuSpawnScript, then spawns a random prefab from ship at
 * random 0–1.5 second intervals.
 */
using UnityEngine;

public class MenuSpawnScript01 : MonoBehaviour
{
	public GameObject[] ship;
	float randomTime;
	float timer;
	int rando;
	public static bool visible = false;
	
	void Start ()
	{
		visible = true;
	}
	
	void Update ()
	{
		timer += Time.deltaTime;
		if(timer > randomTime)
		{
		Instantiate(ship[rando], transform.position, Quaternion.identity);
		randomTime = Random.Range(0f, 1.5f);
		rando = Random.Range(0, ship.Length);
		timer = 0;
		}
	}
}
