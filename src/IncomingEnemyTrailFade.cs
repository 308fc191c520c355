/*
 * Fades this trail object out and then destroys it, but only once the enemy object carries the
 * EnemyChar tag. Start makes it fully opaque, and Update lowers the alpha each frame until it
 * drops below zero.
 */
using UnityEngine;

public class IncomingEnemyTrailFade : MonoBehaviour {

    public GameObject enemy;

    GameObject incomingTrail;
    Color color;
    bool done;
    public float speed = 0.025f;

	// Use this for initialization
	void Start () {
        incomingTrail = this.gameObject;
        color = incomingTrail.GetComponent<Renderer>().material.color;
        color.a = 1;
	}
	
	// Update is called once per frame
	void Update () {
        
        if (enemy.gameObject.tag == "EnemyChar")
        {
            if (!done)
            {
                // Multiplying by deltaTime and 60 makes the default 0.025 remove 1.5 alpha per
                // second, so the trail vanishes in about 0.67 seconds.
                color.a -= speed * Time.deltaTime * 60;
                incomingTrail.GetComponent<Renderer>().material.color = color;
                if (color.a < 0)
                {
                    done = true;
                }
            }
            if (done)
            {
                Destroy(incomingTrail);
            }
        }
		
	}
}
