// Stand-in for the Unity engine, not the engine's code: plain physics (no gravity, no collisions),
// colliders as world boxes at their object's position, rays, rigidbodies and cameras.
using System;
using System.Linq;

namespace UnityEngine {

	public class Collider : Component {
		public bool isTrigger { get; set; }

		internal virtual Vector3 Offset { get { return Vector3.zero; } }
		internal virtual Vector3 Extents { get { return Vector3.zero; } }

		Vector3 Min { get { return transform.position + transform.rotation * Offset - Extents; } }
		Vector3 Max { get { return transform.position + transform.rotation * Offset + Extents; } }

		internal bool Overlaps (Collider other) {
			Vector3 min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
			for (int axis = 0; axis < 3; axis++)
				if (min[axis] > otherMax[axis] || otherMin[axis] > max[axis])
					return false;
			return true;
		}

		// The distance along the ray to where it enters the box; a ray from inside the box misses it.
		internal bool Hit (Vector3 origin, Vector3 direction, out float distance) {
			Vector3 min = Min, max = Max;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				if (Math.Abs (direction[axis]) < 1e-9f) {
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
						far = float.NegativeInfinity;
					continue;
				}
				float a = (min[axis] - origin[axis]) / direction[axis], b = (max[axis] - origin[axis]) / direction[axis];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			distance = near;
			return near <= far && near >= 0f;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3 (1f, 1f, 1f);

		internal override Vector3 Offset { get { return center; } }
		internal override Vector3 Extents { get { return size / 2f; } }
	}

	public class CapsuleCollider : Collider {
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		// The axis the capsule stands along: 0 is x, 1 is y, 2 is z.
		public int direction { get; set; } = 1;

		internal override Vector3 Offset { get { return center; } }

		internal override Vector3 Extents {
			get {
				float along = Math.Max (radius, height / 2f);
				return new Vector3 (direction == 0 ? along : radius, direction == 1 ? along : radius, direction == 2 ? along : radius);
			}
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast (ray.origin, ray.direction, out hitInfo);
		}

		// Hits the nearest active collider whose box the ray crosses.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.PositiveInfinity, distance;
			Vector3 unit = direction.normalized;
			foreach (Collider collider in Engine.Active<Collider> ())
				if (collider.Hit (origin, unit, out distance) && distance < nearest) {
					nearest = distance;
					hitInfo.collider = collider;
				}
			return hitInfo.collider != null;
		}
	}

	public enum RigidbodyConstraints {
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component {
		internal Vector3 force;

		public Vector3 velocity { get; set; }
		public Vector3 position { get { return transform.position; } }
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public RigidbodyConstraints constraints { get; set; }

		public void MovePosition (Vector3 position) {
			transform.position = position;
		}

		// Forces act at the next physics step.
		public void AddForce (Vector3 force) {
			this.force += force;
		}

		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			AddForce (force);
		}
	}

	public class Camera : Behaviour {
		// The enabled camera tagged "MainCamera".
		public static Camera main {
			get {
				return Engine.Active<Camera> ().FirstOrDefault (c => c.enabled && c.tag == "MainCamera");
			}
		}

		// A 60 degree vertical field of view over the screen's shape.
		public Ray ViewportPointToRay (Vector3 position) {
			float tan = (float)Math.Tan (Math.PI / 6.0), aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3 ((2f * position.x - 1f) * tan * aspect, (2f * position.y - 1f) * tan, 1f);
			return new Ray (transform.position, transform.rotation * local);
		}
	}
}
