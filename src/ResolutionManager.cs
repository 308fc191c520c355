using UnityEngine;

/// <summary>
/// Stretches listed transforms horizontally by a factor picked from the camera aspect ratio, once
/// at start.
/// </summary>
public class ResolutionManager : MonoBehaviour {

public Transform[] toScale;
public Transform[] toReposition;
public Transform[] toCenter;

//values can be changed in the Editor if problems occur
public float scale4x5;
public float scale3x4;
public float scale2x3;
public float scale10x16;
public float scale9x16;
public float scale16x9;
public float scale3x5;
public float scaleNOOKTablet;
public float scaleNOOKTablet2;

float scaleFactor;
	// Use this for initialization
	void Start () 
	{
		CalculateAspectRatio();
	
		foreach (Transform i in toScale)
		{
			// Only x is scaled; y and z stay as authored.
			i.localScale = new Vector3(i.localScale.x * scaleFactor, i.localScale.y, i.localScale.z);
		}
		
		foreach (Transform i in toReposition)
		{
			i.position = new Vector3(i.position.x * scaleFactor, i.position.y, i.position.z);
		}

		foreach (Transform i in toCenter)
		{
			// Positions are multiplied about the world origin, so objects at x = 0 stay put and
			// others move outward by the factor.
			i.position = new Vector3(i.position.x * scaleFactor, i.position.y, i.position.z);
		}
	}
	
	void Update () 
	{
	
	}
	
	void CalculateAspectRatio()
	{
		// Each check accepts an aspect within 0.01 of the listed value, so the first matching
		// branch wins where ranges overlap; 0.6586621 and 0.6660448 are only 0.0074 apart, so
		// 0.6660448 takes only aspects nearer to it than to 0.6586621.
		if (Mathf.Abs(Camera.main.aspect - 0.8003731f) < 0.01f)
		{
			scaleFactor = scale4x5;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.75f) < 0.01f)
		{
			scaleFactor = scale3x4;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.6660448f) < 0.01f && Mathf.Abs(Camera.main.aspect - 0.6660448f) < Mathf.Abs(Camera.main.aspect - 0.6586621f))
		{
			scaleFactor = scale2x3;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.625f) < 0.01f)
		{
			scaleFactor = scale10x16;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.5634328f) < 0.01f)
		{
			scaleFactor = scale9x16;
		}
		else if(Mathf.Abs(Camera.main.aspect - 1.777778f) < 0.01f)
		{
			scaleFactor = scale16x9;
		}		
		else if(Mathf.Abs(Camera.main.aspect - 0.6007463f) < 0.01f)
		{
			scaleFactor = scale3x5;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.5858209f) < 0.01f)
		{
			scaleFactor = scaleNOOKTablet;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.5391791f) < 0.01f)
		{
			scaleFactor = scaleNOOKTablet2;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.6586621f) < 0.01f)
		{
			scaleFactor = scale10x16;
		}
		else if(Mathf.Abs(Camera.main.aspect - 0.6486486f) < 0.01f)
		{
			scaleFactor = scale3x5;
		}
		//add any other resolutions before the else to be safe
		else
		{
			print ("Aspect Ratio not found");
			// Unknown ratios fall back to 1.5, not to 1, so everything still gets stretched.
			scaleFactor = 1.5f;
		}
	}
}
