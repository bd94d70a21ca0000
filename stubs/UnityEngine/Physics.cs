// Stand-in for the Unity engine's 2D physics: bodies fall and move, rays hit boxes. Contacts are not
// simulated; the host sends them. Not Unity itself.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		Vector2 force;

		public void AddForce (Vector2 value)
		{
			force = force + value;
		}

		/// <summary>One physics step: gravity and the forces added since the last step, then the move.</summary>
		internal void Step (float dt)
		{
			velocity = velocity + (Physics2D.gravity * gravityScale + force) * dt;
			force = Vector2.zero;
			transform.position = transform.position + (Vector3)(velocity * dt);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;
	}

	public class Collision2D
	{
		public Collision2D (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);

		internal static void Step (float dt)
		{
			foreach (GameObject o in Host.objects.ToArray ()) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D> ();
				if (body != null && o.activeInHierarchy)
					body.Step (dt);
			}
		}

		/// <summary>The nearest active box that the segment from origin, distance long, crosses.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D ();
			float nearest = float.MaxValue;
			Vector2 dir = direction / direction.magnitude;
			foreach (GameObject o in Host.objects) {
				BoxCollider2D box = o.GetComponent<BoxCollider2D> ();
				if (box == null || !box.enabled || !o.activeInHierarchy)
					continue;
				Vector2 centre = (Vector2)o.transform.position + box.offset;
				float enter = 0, exit = distance;
				if (!Slab (origin.x, dir.x, centre.x, box.size.x / 2, ref enter, ref exit) || !Slab (origin.y, dir.y, centre.y, box.size.y / 2, ref enter, ref exit))
					continue;
				if (enter < nearest) {
					nearest = enter;
					hit.collider = box;
					hit.point = origin + dir * enter;
				}
			}
			return hit;
		}

		static bool Slab (float start, float dir, float centre, float half, ref float enter, ref float exit)
		{
			if (dir == 0)
				return Math.Abs (start - centre) <= half;
			float a = (centre - half - start) / dir, b = (centre + half - start) / dir;
			enter = Math.Max (enter, Math.Min (a, b));
			exit = Math.Min (exit, Math.Max (a, b));
			return enter <= exit;
		}
	}
}
