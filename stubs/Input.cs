// Stand-in for the Unity engine's Camera and Input: an orthographic camera, and a mouse and
// touches that the start and the tests set (MoveMouse, SetMouseButton, SetTouches).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public int pixelWidth = 1080;
		public int pixelHeight = 1920;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public float aspect => (float)pixelWidth / pixelHeight;

		/// <summary>z is the distance in front of the camera.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (v.x * 2 - 1) * orthographicSize * aspect, c.y + (v.y * 2 - 1) * orthographicSize, c.z + v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 v) => ViewportToWorldPoint(new Vector3(v.x / pixelWidth, v.y / pixelHeight, v.z));

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / (orthographicSize * aspect) + 1) / 2 * pixelWidth, ((w.y - c.y) / orthographicSize + 1) / 2 * pixelHeight, w.z - c.z);
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool held;
		static bool down;
		static bool up;
		static Touch[] current = new Touch[0];

		public static Vector3 mousePosition { get; private set; }

		public static Touch[] touches => current;

		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		public static bool GetMouseButton(int button) => button == 0 && held;

		public static bool GetMouseButtonUp(int button) => button == 0 && up;

		/// <summary>Stand-in only: puts the mouse at a screen point.</summary>
		public static void MoveMouse(Vector3 screenPoint) => mousePosition = screenPoint;

		/// <summary>Stand-in only: presses or releases the left button; the next frame sees it.</summary>
		public static void SetMouseButton(bool pressed)
		{
			if (pressed && !held)
				down = true;
			if (!pressed && held)
				up = true;
			held = pressed;
		}

		/// <summary>Stand-in only: the touches of the next frame.</summary>
		public static void SetTouches(params Touch[] touchList) => current = touchList;

		internal static void EndFrame()
		{
			down = false;
			up = false;
			current = new Touch[0];
		}

		internal static void Reset()
		{
			EndFrame();
			held = false;
			mousePosition = new Vector3(0, 0, 0);
		}
	}
}
