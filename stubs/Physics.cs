// Stand-in for the Unity engine's physics (UnityEngine), plainly: bodies move by their forces with
// no gravity and no collision response; box overlaps send the trigger and collision messages, and
// a raycast finds the nearest box.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		private Vector3 force;
		private bool sleeping;

		public Vector3 velocity;

		public float mass = 1;

		public bool isKinematic;

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }

		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }

		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic)
				return;
			// Acceleration and VelocityChange are added to the force and divided by mass like
			// Force here, while Unity applies both without mass and VelocityChange at once.
			if (mode == ForceMode.Impulse)
				velocity = velocity + f / mass;
			else
				force = force + f;
			sleeping = false;
		}

		public bool IsSleeping() { return sleeping; }

		public void WakeUp() { sleeping = false; }

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = velocity + force / mass * dt;
				transform.position = transform.position + velocity * dt;
				sleeping = velocity.sqrMagnitude < 0.0025f && force.sqrMagnitude == 0;
			}
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	/// <summary>An axis-aligned box around the object's position; rotation and scale are not applied.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;

		public Vector3 size = Vector3.one;

		public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
	}

	public struct RaycastHit
	{
		public Collider collider;

		public float distance;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		private const int IgnoreRaycastLayer = 2;
		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>The nearest collider on the ray, leaving out layer 2 (Ignore Raycast).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in EngineHost.Live<Collider>())
			{
				if (c.gameObject.layer != IgnoreRaycastLayer && c.bounds.IntersectRay(ray, out float d) && d < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = d };
			}
			return hitInfo.collider != null;
		}

		/// <summary>Moves the bodies, then tells both sides of each overlap that begins or ends.</summary>
		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = EngineHost.Live<Rigidbody>();
			foreach (Rigidbody body in bodies)
				body.Step(dt);
			List<Collider> colliders = EngineHost.Live<Collider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody body in bodies)
			{
				Collider own = body.GetComponent<Collider>();
				if (own == null)
					continue;
				foreach (Collider other in colliders)
				{
					if (other.gameObject != body.gameObject && own.bounds.Intersects(other.bounds) && !now.Contains((other, own)))
						now.Add((own, other));
				}
			}
			foreach ((Collider own, Collider other) in now.Where(p => !touching.Contains(p)))
			{
				if (own.isTrigger || other.isTrigger)
				{
					own.gameObject.SendMessage("OnTriggerEnter", other);
					other.gameObject.SendMessage("OnTriggerEnter", own);
				}
				else
				{
					Rigidbody otherBody = other.GetComponent<Rigidbody>();
					Vector3 relative = own.GetComponent<Rigidbody>().velocity - (otherBody == null ? Vector3.zero : otherBody.velocity);
					Collision collision = new Collision { relativeVelocity = relative };
					own.gameObject.SendMessage("OnCollisionEnter", collision);
					other.gameObject.SendMessage("OnCollisionEnter", collision);
				}
			}
			foreach ((Collider own, Collider other) in touching.Where(p => !now.Contains(p) && p.Item1.isTrigger | p.Item2.isTrigger).ToList())
			{
				if (EngineHost.Alive(own) && EngineHost.Alive(other))
				{
					own.gameObject.SendMessage("OnTriggerExit", other);
					other.gameObject.SendMessage("OnTriggerExit", own);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}
}
