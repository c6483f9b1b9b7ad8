// Stand-in for the Unity engine's physics, kept small: rigidbodies move by their velocity (with
// gravity) each step, swept against the axis-aligned boxes of colliders; a new contact stops the
// body there and sends OnCollisionEnter to the scripts of both objects. Rays test the same boxes.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;
		public float mass = 1f;
		public bool isKinematic;
		public bool useGravity = true;
		public RigidbodyConstraints constraints = RigidbodyConstraints.None;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration) force *= Time.deltaTime;
			// The change lands on velocity at once and is scaled by Time.deltaTime, where Unity
			// holds forces until the next fixed physics step.
			velocity += mode == ForceMode.Force || mode == ForceMode.Impulse ? force / mass : force;
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			AddForce(transform.rotation * force, mode);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal Vector3 size = new Vector3(1f, 1f, 1f), center;

		/// <summary>Hits this collider's box alone.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float t = Physics.Sweep(ray.origin, ray.direction * maxDistance, this, Vector3.zero);
			// A ray starting inside the box hits it at distance 0, unlike Unity, whose rays miss a
			// collider they start in.
			if (!enabled || t > 1f) return false;
			hitInfo = new RaycastHit { collider = this, point = ray.origin + ray.direction * (maxDistance * t), distance = maxDistance * t };
			return true;
		}
	}

	public class MeshCollider : Collider
	{
		public bool convex;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		static HashSet<(Rigidbody, Collider)> touching = new HashSet<(Rigidbody, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider c in Colliders())
				if (c.Raycast(ray, out RaycastHit hit, maxDistance) && (hitInfo.collider == null || hit.distance < hitInfo.distance))
					hitInfo = hit;
			return hitInfo.collider != null;
		}

		static List<Collider> Colliders()
		{
			var all = new List<Collider>();
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider col && col.enabled) all.Add(col);
			return all;
		}

		/// <summary>
		/// The fraction of the move at which a box of half size <paramref name="half"/> starting at
		/// <paramref name="from"/> meets the collider's box, or more than 1 when it does not.
		/// </summary>
		internal static float Sweep(Vector3 from, Vector3 move, Collider c, Vector3 half)
		{
			// Each collider, a MeshCollider too, is an axis-aligned box that ignores rotation and
			// scale, unlike Unity.
			Vector3 centre = c.transform.position + c.center, extent = c.size / 2f + half;
			float enter = 0f, exit = 1f;
			float[] p = { from.x, from.y, from.z }, d = { move.x, move.y, move.z };
			float[] lo = { centre.x - extent.x, centre.y - extent.y, centre.z - extent.z };
			float[] hi = { centre.x + extent.x, centre.y + extent.y, centre.z + extent.z };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0f)
				{
					if (p[i] < lo[i] || p[i] > hi[i]) return 2f;
					continue;
				}
				float t1 = (lo[i] - p[i]) / d[i], t2 = (hi[i] - p[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > enter) enter = t1;
				if (t2 < exit) exit = t2;
				if (enter > exit) return 2f;
			}
			return enter;
		}

		internal static void Step(float dt)
		{
			var now = new HashSet<(Rigidbody, Collider)>();
			foreach (GameObject go in Host.objects.ToArray())
			{
				var body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy || body.isKinematic || body.constraints == RigidbodyConstraints.FreezeAll)
					continue;
				if (body.useGravity) body.velocity += gravity * dt;
				Vector3 from = go.transform.position, move = body.velocity * dt;
				var own = go.GetComponent<Collider>();
				Vector3 half = own != null && own.enabled ? own.size / 2f : Vector3.zero;
				Collider first = null;
				float at = 2f;
				foreach (Collider c in Colliders())
				{
					if (c.isTrigger || c.transform.root == go.transform.root) continue;
					float t = Sweep(from, move, c, half);
					if (t <= 1f && t < at) { at = t; first = c; }
				}
				if (first == null) { go.transform.position = from + move; continue; }
				go.transform.position = from + move * at;
				// Unity would keep the motion along the surface; here the body stops dead.
				body.velocity = Vector3.zero;
				now.Add((body, first));
				if (touching.Contains((body, first))) continue;
				// The normal is the reverse of the move, where Unity reports the surface normal.
				var contact = new[] { new ContactPoint { point = go.transform.position, normal = -move.normalized } };
				Send(go, new Collision { gameObject = first.gameObject, contacts = contact });
				Send(first.gameObject, new Collision { gameObject = go, contacts = contact });
			}
			touching = now;
		}

		static void Send(GameObject go, Collision collision)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && go.activeInHierarchy)
					Host.Call(mb, "OnCollisionEnter", collision);
		}
	}
}
