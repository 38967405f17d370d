// Stand-in for the Unity engine (not Unity itself): Rigidbody moved by its velocity each fixed step,
// and Collider.Raycast against box, capsule and mesh (bounds) colliders in their world pose and scale.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity physics: a Rigidbody that only moves by its velocity, and colliders that map
	/// the ray into their own space with the inverse world matrix, so the local hit parameter is
	/// also the distance along the normalized world ray.
	/// </summary>
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform
		{
			get {
				for (Transform t = collider.transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() != null) return t;
				return collider.transform;
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		[NonSerialized] internal bool sleeping;
		/// <summary>
		/// Adds force times the frame step straight to velocity without mass, unlike Unity's
		/// default force mode, which divides by mass.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
		public void Sleep() { sleeping = true; }
		public void WakeUp() { sleeping = false; }
		/// <summary>
		/// No gravity, collisions or rotation from angularVelocity here, unlike Unity.
		/// </summary>
		internal void Step() { if (!sleeping && !isKinematic) transform.position = transform.position + velocity * Time.deltaTime; }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!enabled || !gameObject.activeInHierarchy) return false;
			Matrix4x4 toLocal = transform.localToWorldMatrix.inverse;
			Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
			float t;
			if (!LocalHit(o, d, out t) || t > maxDistance) return false;
			hitInfo.distance = t;
			hitInfo.point = ray.origin + ray.direction * t;
			hitInfo.collider = this;
			return true;
		}

		// the nearest t >= 0 where o + t d enters the shape, in the collider's own space
		internal abstract bool LocalHit(Vector3 o, Vector3 d, out float t);

		internal static bool BoxHit(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t)
		{
			float near = 0f, far = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			t = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(ds[i]) < 1e-9f) {
					if (os[i] < mins[i] || os[i] > maxs[i]) return false;
					continue;
				}
				float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
				if (near > far) return false;
			}
			t = near;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override bool LocalHit(Vector3 o, Vector3 d, out float t) { return BoxHit(o, d, center - size / 2f, center + size / 2f, out t); }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Hits the axis-aligned bounds of the vertices, not the triangles that Unity tests.
		/// </summary>
		internal override bool LocalHit(Vector3 o, Vector3 d, out float t)
		{
			t = 0;
			Mesh mesh = sharedMesh ?? GetComponent<MeshFilter>()?.sharedMesh;
			if (mesh == null || mesh.vertices.Length == 0) return false;
			Vector3[] v = mesh.vertices;
			var min = new Vector3(v.Min(p => p.x), v.Min(p => p.y), v.Min(p => p.z));
			var max = new Vector3(v.Max(p => p.x), v.Max(p => p.y), v.Max(p => p.z));
			return BoxHit(o, d, min, max, out t);
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		public int direction = 1;

		internal override bool LocalHit(Vector3 o, Vector3 d, out float t)
		{
			Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
			float half = Math.Max(0f, height / 2f - radius), length = d.magnitude;
			Vector3 a = center - axis * half, b = center + axis * half, rd = d / length;
			t = 0;
			float s = Sphere(o - a, rd);
			Vector3 ba = b - a, oa = o - a;
			float baba = Vector3.Dot(ba, ba), bard = Vector3.Dot(ba, rd), baoa = Vector3.Dot(ba, oa);
			float A = baba - bard * bard;
			if (A > 1e-9f) {
				float B = baba * Vector3.Dot(rd, oa) - baoa * bard;
				float C = baba * Vector3.Dot(oa, oa) - baoa * baoa - radius * radius * baba;
				float h = B * B - A * C;
				if (h >= 0) {
					float tc = (-B - (float)Math.Sqrt(h)) / A, y = baoa + tc * bard;
					if (y > 0 && y < baba && tc >= 0 && (s < 0 || tc < s)) s = tc;
				}
			}
			float sb = Sphere(o - b, rd);
			if (sb >= 0 && (s < 0 || sb < s)) s = sb;
			if (s < 0) return false;
			t = s / length;
			return true;
		}

		float Sphere(Vector3 oc, Vector3 rd)
		{
			float B = Vector3.Dot(rd, oc), h = B * B - (Vector3.Dot(oc, oc) - radius * radius);
			if (h < 0) return -1f;
			float s = -B - (float)Math.Sqrt(h);
			return s >= 0 ? s : -1f;
		}
	}
}
