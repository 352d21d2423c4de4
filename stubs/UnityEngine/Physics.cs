// Stand-in for Unity's physics, plain: rigidbodies fall and move by velocity and forces, colliders are boxes,
// and overlaps send OnTriggerEnter / OnTriggerStay / OnCollisionEnter to both objects; a body falling onto a solid
// collider without a rigidbody rests on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		Vector3 force;

		// A force on a body of unit mass, applied over the next physics step.
		public void AddForce(Vector3 f) { force += f; }
		public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }

		internal void Integrate(float dt)
		{
			if (!isKinematic)
			{
				velocity += (Physics.gravity + force) * dt;
				transform.position += velocity * dt;
			}
			force = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; }
				return null;
			}
		}
		internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// The box is always axis-aligned: the transform's rotation moves the center but does not
		/// turn the box. In Unity, a BoxCollider rotates with its transform.
		/// </summary>
		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			Vector3 c = transform.TransformPoint(center);
			min = c - half;
			max = c + half;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics
	{
		/// <summary>
		/// A read-only field in this stub; in Unity, Physics.gravity is a settable property.
		/// </summary>
		public static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); }

		internal static void Step(float dt)
		{
			if (dt <= 0) return;
			List<GameObject> live = Engine.Active().ToList();
			foreach (GameObject go in live) { Rigidbody r = go.GetComponent<Rigidbody>(); if (r != null) r.Integrate(dt); }
			List<Collider> colliders = live.SelectMany(go => go.GetComponents<Collider>()).ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((ra == null && rb == null) || ra == rb || !Overlap(a, b)) continue;
					if ((ra == null || ra.isKinematic) && (rb == null || rb.isKinematic) && !a.isTrigger && !b.isTrigger) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (!a.isTrigger && !b.isTrigger) { Rest(a, b); Rest(b, a); }
					bool entered = !touching.Contains(pair);
					if (a.isTrigger || b.isTrigger)
					{
						string message = entered ? "OnTriggerEnter" : "OnTriggerStay";
						Send(a, message, b);
						Send(b, message, a);
					}
					else if (entered)
					{
						Send(a, "OnCollisionEnter", new Collision { collider = b });
						Send(b, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			// Pairs that stop overlapping just drop out of the set with no message. Unity sends
			// OnTriggerExit or OnCollisionExit at that point, and it also sends OnCollisionStay on
			// every step, which this stub never does.
			touching = now;
		}

		// A body falling onto a solid collider that has no rigidbody comes to rest on its top.
		static void Rest(Collider body, Collider ground)
		{
			Rigidbody r = body.attachedRigidbody;
			if (r == null || r.isKinematic || ground.attachedRigidbody != null || r.velocity.y > 0) return;
			Vector3 bmin, bmax, gmin, gmax;
			body.Bounds(out bmin, out bmax);
			ground.Bounds(out gmin, out gmax);
			if (bmin.y < gmax.y + r.velocity.y * Time.deltaTime - 0.01f) return;
			r.transform.position += new Vector3(0, gmax.y - bmin.y, 0);
			r.velocity = new Vector3(r.velocity.x, 0, r.velocity.z);
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Bounds(out amin, out amax);
			b.Bounds(out bmin, out bmax);
			return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
		}

		static void Send(Collider to, string message, object arg)
		{
			if (to.destroyed || !to.gameObject.activeInHierarchy) return;
			foreach (MonoBehaviour mb in to.gameObject.GetComponents<MonoBehaviour>())
				if (mb.enabled && !mb.destroyed) Engine.Call(mb, message, arg);
		}
	}
}
