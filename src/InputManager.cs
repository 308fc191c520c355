/*
 * Turns clicks or touches into button presses. Update picks a path by useTouch, and each path maps
 * the screen point to world space and probes it with a 2D raycast. Pressing a "Button"-tagged
 * object enlarges it and holds it in button. Releasing it, or moving off it, shrinks it back,
 * reports its name to guiManager and clears button.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {

public GUIManager guiManager;

public bool useTouch;
RaycastHit2D hit;
public LayerMask mask = -1;

Vector3 inputPos;
Vector3 tempPos;
Transform button;
	
	void Update () 
	{
		if(useTouch == true)
			GetTouches();
		else
			GetClicks();
	}

	void GetClicks()
	{
		inputPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		inputPos.z = 0;
		// A zero direction with distance 0.1 makes this a point test at inputPos rather than a
		// cast along a ray.
		hit = Physics2D.Raycast (inputPos, new Vector2(0,0), 0.1f, mask);
		if(Input.GetMouseButtonDown (0))
		{
			if(hit.collider != null && GUIManager.disableTouch == false)
			{
				ButtonPressed(hit.transform);
			}
		}
		else if(Input.GetMouseButton (0))
		{
			if(hit.collider == null && button)
			{
				ButtonReleased();
			}
		}
		else if(Input.GetMouseButtonUp(0) && button)
		{
			ButtonReleased();
		}
	}

	void GetTouches()
	{
		foreach (Touch i in Input.touches)
		{
			inputPos = Camera.main.ScreenToWorldPoint (i.position);
			inputPos.z = 0;
			if (i.phase == TouchPhase.Began && i.phase != TouchPhase.Canceled)
			{
				hit = Physics2D.Raycast (inputPos, new Vector2(0,0), 0.1f, mask);
				if (hit.collider != null && GUIManager.disableTouch == false)
				{
					ButtonPressed(hit.transform);
				}
			}
			else if(i.phase == TouchPhase.Moved)
			{
				hit = Physics2D.Raycast (inputPos, new Vector2(0,0), 0.1f, mask);
				if(hit.collider == null && button)
				{
					ButtonReleased();
				}
			}
			else if(i.phase == TouchPhase.Ended || i.phase == TouchPhase.Canceled)
			{
				if(button)
				{
					ButtonReleased();
				}
			}
		}
	}
	void ButtonPressed(Transform b)
	{
		// Skipping the button already held stops a second press from growing it again, so the
		// 0.015 added here is removed exactly once in ButtonReleased.
		if(b.tag != "Button" || b == button) return;

		button = b.transform;
		tempPos = button.localScale;
		tempPos.x += 0.015f;
		tempPos.y += 0.015f;
		
		button.localScale = tempPos;
	}

	void ButtonReleased()
	{
		tempPos = button.localScale;
		tempPos.x -= 0.015f;
		tempPos.y -= 0.015f;
		
		button.localScale = tempPos;
		guiManager.ButtonPressed(button.gameObject.name);
		button = null;
	}
}
