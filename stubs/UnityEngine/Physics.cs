// Engine stand-in: replaces Unity 4's physics. Each 0.02 s step of scaled time moves every active
// non-kinematic body and sweeps its collider along the path against the other active colliders;
// boxes are taken as aligned with the world axes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce (Vector3 force)
		{
			if (!isKinematic)
				velocity += force * 0.02f / mass;
		}

		public void AddForce (float x, float y, float z) { AddForce (new Vector3 (x, y, z)); }

		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			// The upwards modifier is added to the unit direction here, while Unity instead lowers
			// the apparent centre of the explosion by that amount.
			float falloff = explosionRadius > 0 ? Mathf.Clamp01 (1 - away.magnitude / explosionRadius) : 1;
			AddForce ((away.normalized + Vector3.up * upwardsModifier).normalized * explosionForce * falloff);
		}
	}

	public abstract class Collider : Component
	{
		public bool isTrigger;
		internal abstract Vector3 Offset { get; }
		/// <summary>The radius this collider sweeps with when its body moves.</summary>
		internal abstract float Reach { get; }
		internal Vector3 Center { get { return transform.position + transform.rotation * Offset; } }

		/// <summary>
		/// The fraction of the path p..p+d where a sphere of radius r first touches this collider, 0 when
		/// it starts inside and moves inwards, or -1.
		/// </summary>
		internal abstract float Sweep (Vector3 p, Vector3 d, float r);
		internal abstract bool Touches (Vector3 p, float r);
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 Offset { get { return center; } }
		internal override float Reach { get { return radius; } }

		internal override float Sweep (Vector3 p, Vector3 d, float r)
		{
			Vector3 m = p - Center;
			float reach = radius + r, b = Vector3.Dot (m, d), c = Vector3.Dot (m, m) - reach * reach;
			if (c <= 0)
				return b < 0 ? 0 : -1;
			float a = Vector3.Dot (d, d), disc = b * b - a * c;
			if (a < 1e-12f || disc < 0)
				return -1;
			float t = (-b - (float)Math.Sqrt (disc)) / a;
			return t >= 0 && t <= 1 ? t : -1;
		}

		internal override bool Touches (Vector3 p, float r) { return (p - Center).magnitude <= radius + r + 1e-3f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 Offset { get { return center; } }
		/// <summary>
		/// A moving box sweeps as a sphere of half its smallest side, unlike Unity, which uses the
		/// box shape.
		/// </summary>
		internal override float Reach { get { return Math.Min (size.x, Math.Min (size.y, size.z)) / 2; } }

		internal override float Sweep (Vector3 p, Vector3 d, float r)
		{
			Vector3 c = Center, h = size / 2 + Vector3.one * r;
			if (Touches (p, r - 1e-3f))
				return Vector3.Dot (d, c - p) > 0 ? 0 : -1;
			float[] from = { p.x - c.x, p.y - c.y, p.z - c.z }, step = { d.x, d.y, d.z }, half = { h.x, h.y, h.z };
			float enter = 0, leave = 1;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs (step [i]) < 1e-9f) {
					if (Math.Abs (from [i]) > half [i])
						return -1;
					continue;
				}
				float t1 = (-half [i] - from [i]) / step [i], t2 = (half [i] - from [i]) / step [i];
				enter = Math.Max (enter, Math.Min (t1, t2));
				leave = Math.Min (leave, Math.Max (t1, t2));
				if (enter > leave)
					return -1;
			}
			return enter;
		}

		internal override bool Touches (Vector3 p, float r)
		{
			Vector3 q = p - Center, h = size / 2 + Vector3.one * (r + 1e-3f);
			return Math.Abs (q.x) <= h.x && Math.Abs (q.y) <= h.y && Math.Abs (q.z) <= h.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// Far limits rays to 10000 units, while Unity's Raycast without a distance has no limit.
		/// </summary>
		const float Step = 0.02f, Far = 10000;
		static float pending;
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();

		internal static void Reset () { pending = 0; contacts.Clear (); }

		/// <summary>The nearest active collider on the ray.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Engine.All<Collider> ()) {
				float t = c.Sweep (ray.origin, ray.direction * Far, 0);
				if (t >= 0 && t * Far < hitInfo.distance)
					hitInfo = new RaycastHit { transform = c.transform, distance = t * Far };
			}
			return hitInfo.transform != null;
		}

		internal static void Simulate (float dt)
		{
			for (pending += dt; pending >= Step - 1e-6f; pending -= Step) {
				var colliders = Engine.All<Collider> ();
				foreach (var body in Engine.All<Rigidbody> ())
					if (body && !body.isKinematic && !body.gameObject.dying)
						Move (body, colliders);
				contacts.RemoveWhere (k => !k.Item1 || !k.Item2 || !k.Item2.gameObject.activeInHierarchy || !k.Item2.Touches (k.Item1.Center, k.Item1.Reach));
			}
		}

		static void Move (Rigidbody body, List<Collider> colliders)
		{
			// Gravity is applied to every moving body here, while Unity skips it when useGravity
			// is off.
			body.velocity += new Vector3 (0, -9.81f, 0) * Step;
			Vector3 move = body.velocity * Step;
			var own = body.GetComponent<Collider> ();
			if (own == null) {
				body.transform.position += move;
				return;
			}
			while (true) {
				Vector3 p = own.Center;
				Collider hit = null;
				float first = 2;
				foreach (var c in colliders) {
					if (c.gameObject == body.gameObject || !c || !c.gameObject.activeInHierarchy)
						continue;
					if ((c.isTrigger || own.isTrigger) && contacts.Contains ((own, c)))
						continue;
					float t = c.Sweep (p, move, own.Reach);
					if (t >= 0 && t < first) {
						first = t;
						hit = c;
					}
				}
				if (hit == null) {
					body.transform.position += move;
					return;
				}
				body.transform.position += move * first;
				move = move * (1 - first);
				bool trigger = hit.isTrigger || own.isTrigger;
				// A solid hit stops the body dead, unlike Unity, which resolves contacts so bodies
				// slide or bounce.
				if (!trigger) {
					body.velocity = Vector3.zero;
					move = Vector3.zero;
				}
				// Each pair gets only an Enter message here, while Unity also sends Stay and Exit
				// messages.
				if (contacts.Add ((own, hit))) {
					if (trigger) {
						own.gameObject.SendMessage ("OnTriggerEnter", hit);
						hit.gameObject.SendMessage ("OnTriggerEnter", own);
					} else {
						own.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = hit.gameObject });
						hit.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = own.gameObject });
					}
				}
				if (!trigger || !body || body.isKinematic || body.gameObject.dying || !own)
					return;
			}
		}
	}
}
