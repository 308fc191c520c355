/*
 * Every changeTimer2 seconds, picks a random entry of colors as the shared static target, and each
 * frame eases every wall sprite 15% of the way toward it. currentColorNumber publishes the picked
 * index for other scripts.
 */
using UnityEngine;

public class WallColors : MonoBehaviour 
{


	public Color[] colors;
	public static Color currentColor;
	public Transform[] walls;	
	public static bool changeColor = false;
	float changeTimer;
	public float changeTimer2 = .15f;

	public static int currentColorNumber;
	
	// Use this for initialization
	void Start () 
	{
		// Random.Range with ints excludes the upper bound, so any index from 0 to colors.Length -
		// 1 can be chosen.
		currentColor = colors[Random.Range(0,colors.Length)];
	}
	
	// Update is called once per frame
	void Update () 
	{
		changeTimer += Time.deltaTime;
		foreach( Transform wall in walls)
		{
			// This lerp works per frame, so walls approach faster at higher frame rates; after ten
			// frames about 80% of the gap is closed.
			wall.GetComponent<SpriteRenderer> ().color =  Color.Lerp(wall.GetComponent<SpriteRenderer> ().color, currentColor, .15f);
		}
		
		if(changeTimer > changeTimer2)
		{
			currentColor = colors[Random.Range(0,colors.Length)];
			
			
		// These checks read colors[0] through colors[6], so the array needs at least seven
		// entries; if two entries are equal, the later index wins.
		if(currentColor == colors[0])
		{
			currentColorNumber = 0;
		}
		
		
		if(currentColor == colors[1])
		{
			currentColorNumber = 1;
		}
		
		if(currentColor == colors[2])
		{
			currentColorNumber = 2;
		}
			
		if(currentColor == colors[3])
		{
			currentColorNumber = 3;
		}
			
		if(currentColor == colors[4])
		{
			currentColorNumber = 4;
		}
			
		if(currentColor == colors[5])
		{
			currentColorNumber = 5;
		}
			
		if(currentColor == colors[6])
		{
			currentColorNumber = 6;
		}
			
			changeColor = false;
			
			// Reset to zero rather than reduced by changeTimer2, so any overshoot past the
			// interval is dropped.
			changeTimer = 0;
		}
		
	}
}
