// Stand-in for the Unity engine (not Unity): plain physics. Rigidbodies move by their velocity,
// boxes are axis-aligned, contacts send OnCollisionEnter, and Physics.Raycast finds boxes.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// The stub's Step never reads angularVelocity and never turns the body, unlike Unity,
		/// which rotates a non-kinematic body by it.
		/// </summary>
		public Vector3 angularVelocity;
		public bool useGravity = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>The box in the world: the turned box's axis-aligned bounds.</summary>
		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Quaternion turn = transform.rotation;
			Vector3 middle = transform.position + turn * center;
			Vector3 ex = turn * new Vector3(size.x / 2, 0, 0);
			Vector3 ey = turn * new Vector3(0, size.y / 2, 0);
			Vector3 ez = turn * new Vector3(0, 0, size.z / 2);
			Vector3 half = new Vector3(
				System.Math.Abs(ex.x) + System.Math.Abs(ey.x) + System.Math.Abs(ez.x),
				System.Math.Abs(ex.y) + System.Math.Abs(ey.y) + System.Math.Abs(ez.y),
				System.Math.Abs(ex.z) + System.Math.Abs(ey.z) + System.Math.Abs(ez.z));
			min = middle - half;
			max = middle + half;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// Gravity here is a fixed pull along y only, whereas Unity's Physics.gravity is a vector
		/// that can be set.
		/// </summary>
		public const float gravity = -9.81f;
		const float touching = 0.001f;
		static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Colliders()
		{
			return Engine.sceneObjects.Where(o => o.activeInHierarchy && !o.dying)
				.SelectMany(o => o.GetComponents<BoxCollider>()).Where(c => c.enabled).ToList();
		}

		internal static void Step(float deltaTime)
		{
			if (deltaTime <= 0)
				return;
			foreach (Rigidbody body in Engine.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody>()))
			{
				if (body.useGravity)
					body.velocity.y += gravity * deltaTime;
				body.transform.position = body.transform.position + body.velocity * deltaTime;
			}
			List<BoxCollider> colliders = Colliders();
			List<BoxCollider> stillColliders = colliders.Where(c => c.attachedRigidbody == null).ToList();
			foreach (BoxCollider moving in colliders.Where(c => c.attachedRigidbody != null))
			{
				// Only rigidbodies are pushed out, and only out of colliders without one, so two
				// rigidbodies overlap freely here, unlike Unity, which separates them.
				foreach (BoxCollider still in stillColliders)
					PushOut(moving, still);
			}
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					BoxCollider a = colliders[i], b = colliders[j];
					if (a.gameObject != b.gameObject && (a.attachedRigidbody != null || b.attachedRigidbody != null) && Overlap(a, b) >= -touching)
						now.Add((a, b));
				}
			}
			foreach ((BoxCollider a, BoxCollider b) in now.Where(pair => !contacts.Contains(pair)).ToList())
			{
				if (a.gameObject.dying || b.gameObject.dying)
					continue;
				Enter(a, b);
				Enter(b, a);
			}
			contacts = now;
		}

		static void Enter(BoxCollider self, BoxCollider other)
		{
			Collision collision = new Collision { collider = other };
			foreach (MonoBehaviour behaviour in self.GetComponents<MonoBehaviour>())
				Engine.Call(behaviour, "OnCollisionEnter", collision);
		}

		/// <summary>How deep the boxes go into each other along their shallowest axis; below 0 they are apart.</summary>
		static float Overlap(BoxCollider a, BoxCollider b)
		{
			int axis;
			float sign;
			return Overlap(a, b, out axis, out sign);
		}

		static float Overlap(BoxCollider a, BoxCollider b, out int axis, out float sign)
		{
			Vector3 aMin, aMax, bMin, bMax;
			a.Bounds(out aMin, out aMax);
			b.Bounds(out bMin, out bMax);
			float depth = float.MaxValue;
			axis = 0;
			sign = 1;
			for (int i = 0; i < 3; i++)
			{
				float up = bMax[i] - aMin[i];
				float down = aMax[i] - bMin[i];
				if (System.Math.Min(up, down) < depth)
				{
					depth = System.Math.Min(up, down);
					axis = i;
					sign = up < down ? 1 : -1;
				}
			}
			return depth;
		}

		/// <summary>Pushes a rigidbody out of a still box along the shallowest axis; it loses its speed into the box.</summary>
		static void PushOut(BoxCollider moving, BoxCollider still)
		{
			int axis;
			float sign;
			float depth = Overlap(moving, still, out axis, out sign);
			if (depth <= 0)
				return;
			Vector3 shift = Vector3.zero;
			shift[axis] = depth * sign;
			moving.transform.position = moving.transform.position + shift;
			Rigidbody body = moving.attachedRigidbody;
			if (body.velocity[axis] * sign < 0)
				body.velocity[axis] = 0;
		}

		/// <summary>The nearest enabled box that the ray enters within the distance; boxes that hold the origin are passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (BoxCollider box in Colliders())
			{
				Vector3 min, max;
				box.Bounds(out min, out max);
				float enter = float.MinValue, exit = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					if (direction[i] == 0)
					{
						if (origin[i] < min[i] || origin[i] > max[i])
							exit = float.MinValue;
						continue;
					}
					// Direction is not normalised, so distance and maxDistance are counted in
					// lengths of direction, whereas Unity normalises the direction and measures in
					// world units.
					float t1 = (min[i] - origin[i]) / direction[i];
					float t2 = (max[i] - origin[i]) / direction[i];
					enter = System.Math.Max(enter, System.Math.Min(t1, t2));
					exit = System.Math.Min(exit, System.Math.Max(t1, t2));
				}
				if (enter > 0 && enter <= exit && enter <= nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { collider = box, distance = enter, point = origin + direction * enter };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
