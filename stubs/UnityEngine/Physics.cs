// Stand-in for the Unity engine: physics with no gravity and boxes aligned to the axes, enter
// events, raycasts, and a navigation agent that walks straight to its destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		static int count;
		[NonSerialized] internal readonly int id = ++count;
		public bool isTrigger;
		public bool enabled = true;
		internal virtual Vector3 HalfSize { get { return Vector3.one * 0.5f; } }
		internal virtual Vector3 Center { get { return Vector3.zero; } }
		internal Vector3 WorldCenter { get { return transform.position + transform.rotation * Center; } }
		internal bool Live { get { return enabled && !destroyed && owner.InScene && owner.activeInHierarchy; } }

		/// <summary>The Rigidbody on this object or the nearest parent.</summary>
		internal Rigidbody Body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) {
					var body = t.GetComponent<Rigidbody> ();
					if (body != null)
						return body;
				}
				return null;
			}
		}

	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
		internal override Vector3 HalfSize { get { return size * 0.5f; } }
		internal override Vector3 Center { get { return center; } }
	}

	/// <summary>Taken as the box around the capsule along its direction axis (0 x, 1 y, 2 z).</summary>
	public class CapsuleCollider : Collider
	{
		public int direction = 1;
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		internal override Vector3 Center { get { return center; } }
		internal override Vector3 HalfSize
		{
			get
			{
				float h = Math.Max (height / 2f, radius);
				return new Vector3 (direction == 0 ? h : radius, direction == 1 ? h : radius, direction == 2 ? h : radius);
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		[NonSerialized] internal Vector3? target;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>Over one physics step of 0.02 s.</summary>
		public void AddForce (Vector3 force) { velocity += force * 0.02f; }
		/// <summary>Taken at the next physics step.</summary>
		public void MovePosition (Vector3 position) { target = position; }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public static class Physics
	{
		internal static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();

		/// <summary>Moves the agents and the bodies, sweeping each along its path so that a fast body
		/// does not pass through; then sends the enter events for pairs that start to touch.</summary>
		internal static void Step (float dt)
		{
			foreach (var agent in Host.objects.Where (g => g.InScene).SelectMany (g => g.components.OfType<NavMeshAgent> ()).ToList ())
				if (agent.Live)
					agent.Walk (dt);
			var colliders = Host.objects.Where (g => g.InScene).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.Live).ToList ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			foreach (var body in colliders.Select (c => c.Body).Where (b => b != null && b.owner.activeInHierarchy).Distinct ().ToList ())
				Move (body, colliders, dt, now);
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Touching (colliders[i], colliders[j]))
						now.Add (Pair (colliders[i], colliders[j]));
			foreach (var pair in now.Where (p => !touching.Contains (p)).ToList ()) {
				if (!pair.Item1.Live || !pair.Item2.Live)
					continue;
				Tell (pair.Item1, pair.Item2);
				Tell (pair.Item2, pair.Item1);
			}
			touching = now;
		}

		static Tuple<Collider, Collider> Pair (Collider a, Collider b)
		{
			return a.id < b.id ? Tuple.Create (a, b) : Tuple.Create (b, a);
		}

		static bool Touching (Collider a, Collider b)
		{
			Rigidbody ba = a.Body, bb = b.Body;
			if ((ba == null && bb == null) || ba == bb)
				return false;
			return Within (a.WorldCenter - b.WorldCenter, a.HalfSize + b.HalfSize);
		}

		static void Move (Rigidbody body, List<Collider> colliders, float dt, HashSet<Tuple<Collider, Collider>> now)
		{
			Vector3 start = body.position;
			Vector3 end = body.target ?? (body.isKinematic ? start : start + body.velocity * dt);
			body.target = null;
			if (body.constraints == RigidbodyConstraints.FreezeAll)
				return;
			Vector3 path = end - start;
			if (path.magnitude < 1e-6f)
				return;
			float stop = 1f;
			foreach (var own in colliders.Where (c => c.Body == body))
				foreach (var other in colliders.Where (c => c.Body != body)) {
					Vector3 from = own.WorldCenter, h = own.HalfSize + other.HalfSize, c = other.WorldCenter;
					float t;
					if (Within (from - c, h) || !Enter (from, path, c, h, out t) || t > 1f)
						continue;
					now.Add (Pair (own, other));
					if (!other.isTrigger && !own.isTrigger && !body.isKinematic)
						stop = Math.Min (stop, t);
				}
			body.position = start + path * stop;
			if (stop < 1f)
				body.velocity = Vector3.zero;
		}

		/// <summary>An offset d from a box's centre lies inside its half sizes h.</summary>
		static bool Within (Vector3 d, Vector3 h)
		{
			return Math.Abs (d.x) < h.x && Math.Abs (d.y) < h.y && Math.Abs (d.z) < h.z;
		}

		/// <summary>Where (0 to 1 along dir, or beyond) a ray from o first enters the box c +- h.</summary>
		static bool Enter (Vector3 o, Vector3 dir, Vector3 c, Vector3 h, out float t)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			t = 0;
			for (int i = 0; i < 3; i++) {
				float lo = c[i] - h[i] - o[i], hi = c[i] + h[i] - o[i];
				if (Math.Abs (dir[i]) < 1e-9f) {
					if (lo >= 0 || hi <= 0)
						return false;
					continue;
				}
				float t1 = lo / dir[i], t2 = hi / dir[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			t = near;
			return near <= far && near >= 0;
		}

		/// <summary>OnTriggerEnter if either is a trigger, else OnCollisionEnter, to the scripts on the
		/// collider's object and on its body's, disabled ones too, as in Unity.</summary>
		static void Tell (Collider self, Collider other)
		{
			var targets = new List<GameObject> { self.gameObject };
			Rigidbody body = self.Body;
			if (body != null && body.gameObject != self.gameObject)
				targets.Add (body.gameObject);
			bool trigger = self.isTrigger || other.isTrigger;
			foreach (var go in targets)
				foreach (var script in go.components.OfType<MonoBehaviour> ().ToList ())
					if (!script.destroyed)
						Host.Call (script, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)other : new Collision { collider = other });
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) { return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast (origin, direction, out hitInfo, float.PositiveInfinity); }

		/// <summary>The nearest collider that is no trigger, skipping one that holds the origin.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			float best = distance;
			foreach (var c in Host.objects.Where (g => g.InScene).SelectMany (g => g.components.OfType<Collider> ()).ToList ()) {
				Vector3 center = c.WorldCenter;
				float t;
				if (!c.Live || c.isTrigger || Within (origin - center, c.HalfSize) || !Enter (origin, dir, center, c.HalfSize, out t) || t > best)
					continue;
				best = t;
				Vector3 p = origin + dir * t, d = p - center, h = c.HalfSize;
				int axis = Enumerable.Range (0, 3).OrderBy (i => Math.Abs (Math.Abs (d[i]) - h[i])).First ();
				hitInfo = new RaycastHit { collider = c, point = p, distance = t,
					normal = new Vector3 (axis == 0 ? Math.Sign (d.x) : 0, axis == 1 ? Math.Sign (d.y) : 0, axis == 2 ? Math.Sign (d.z) : 0) };
			}
			return hitInfo.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		[NonSerialized] bool stopped, going;
		Vector3 target;

		public Vector3 destination
		{
			get { return target; }
			set { target = value; going = true; }
		}

		public void Stop (bool stopUpdates) { stopped = true; }
		public void Resume () { stopped = false; }

		/// <summary>Straight to the destination, turning to face it (about the vertical only).</summary>
		internal void Walk (float dt)
		{
			Vector3 to = destination - transform.position;
			to.y = 0;
			if (stopped || !going || to.magnitude < 0.01f)
				return;
			transform.rotation = Quaternion.LookRotation (to);
			transform.position = Vector3.MoveTowards (transform.position, transform.position + to, speed * dt);
		}
	}
}
