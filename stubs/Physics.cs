// Stand-in for the Unity engine's physics: 3D trigger colliders (sphere and box) that the player
// loop tests for contact, and Physics2D.Raycast as a point test on 2D boxes.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal static bool Touch(Collider a, Collider b)
		{
			if (a is SphereCollider sa && b is SphereCollider sb)
				return (sa.transform.position - sb.transform.position).magnitude <= sa.WorldRadius + sb.WorldRadius;
			if (a is SphereCollider s1 && b is BoxCollider b1)
				return SphereBox(s1, b1);
			if (a is BoxCollider b2 && b is SphereCollider s2)
				return SphereBox(s2, b2);
			Vector3 ha = ((BoxCollider)a).HalfSize, hb = ((BoxCollider)b).HalfSize;
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) <= ha.x + hb.x && Math.Abs(d.y) <= ha.y + hb.y && Math.Abs(d.z) <= ha.z + hb.z;
		}

		// The sphere's centre is taken into the box's own axes, so a turned box is tested as turned.
		static bool SphereBox(SphereCollider s, BoxCollider b)
		{
			Vector3 p = Quaternion.Inverse(b.transform.rotation) * (s.transform.position - b.transform.position);
			Vector3 h = b.HalfSize;
			Vector3 outside = new Vector3(Math.Max(Math.Abs(p.x) - h.x, 0), Math.Max(Math.Abs(p.y) - h.y, 0), Math.Max(Math.Abs(p.z) - h.z, 0));
			return outside.magnitude <= s.WorldRadius;
		}
	}

	/// <summary>The radius grows with the largest scale of the object.</summary>
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal float WorldRadius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 HalfSize
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Vector3(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2, Math.Abs(size.z * s.z) / 2);
			}
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform => collider == null ? null : collider.transform;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };

		public static implicit operator int(LayerMask mask) => mask.value;
	}

	public static class Physics2D
	{
		/// <summary>Finds the active BoxCollider2D under the origin; every object is on the default layer.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var hit = new RaycastHit2D();
			if ((layerMask & 1) == 0)
				return hit;
			foreach (BoxCollider2D box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()))
			{
				Vector3 c = box.transform.position, s = box.transform.lossyScale;
				if (Math.Abs(origin.x - c.x) <= Math.Abs(box.size.x * s.x) / 2 && Math.Abs(origin.y - c.y) <= Math.Abs(box.size.y * s.y) / 2)
					hit.collider = box;
			}
			return hit;
		}
	}
}
