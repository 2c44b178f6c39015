// Stand-in for the Unity engine: box colliders, trigger contacts and the two queries the scripts make.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A box of the given size centred on the object.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
	}

	/// <summary>A 3D box of the given size centred on the object.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody2D : Component
	{
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics2D
	{
		/// <summary>Every 2D box the segment touches, nearest first; a box holding the start counts.</summary>
		public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end)
		{
			var hits = new List<(float t, Collider2D c)>();
			foreach (Collider2D c in Host.Live<Collider2D>())
				if (Box.Cross(new[] { start.x, start.y }, new[] { end.x - start.x, end.y - start.y }, Box.Of(c), out float enter, out float exit) && exit >= 0 && enter <= 1)
					hits.Add((Math.Max(enter, 0), c));
			return hits.OrderBy(h => h.t).Select(h => new RaycastHit2D { collider = h.c }).ToArray();
		}
	}

	public static class Physics
	{
		/// <summary>The nearest 3D box ahead of the origin within maxDistance; a box holding the origin is not hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 o = ray.origin, d = ray.direction * (1f / MathF.Max(1e-6f, MathF.Sqrt(ray.direction.x * ray.direction.x + ray.direction.y * ray.direction.y + ray.direction.z * ray.direction.z)));
			float best = float.PositiveInfinity;
			foreach (Collider c in Host.Live<Collider>())
				if (Box.Cross(new[] { o.x, o.y, o.z }, new[] { d.x, d.y, d.z }, Box.Of(c), out float enter, out _) && enter > 0 && enter <= maxDistance && enter < best) {
					best = enter;
					hitInfo = new RaycastHit { collider = c, distance = enter };
				}
			return hitInfo.collider != null;
		}
	}

	/// <summary>Axis-aligned boxes: overlap and the slab test for a segment or ray.</summary>
	static class Box
	{
		internal static (float[] lo, float[] hi) Of(Component c)
		{
			Vector3 p = c.transform.position;
			Vector3 s = c is Collider2D c2 ? new Vector3(c2.size.x, c2.size.y, 0) : ((Collider)c).size;
			float[] centre = { p.x, p.y, p.z }, half = { s.x / 2, s.y / 2, s.z / 2 };
			int n = c is Collider2D ? 2 : 3;
			return (Enumerable.Range(0, n).Select(i => centre[i] - half[i]).ToArray(), Enumerable.Range(0, n).Select(i => centre[i] + half[i]).ToArray());
		}

		internal static bool Overlap((float[] lo, float[] hi) a, (float[] lo, float[] hi) b) =>
			Enumerable.Range(0, a.lo.Length).All(i => a.lo[i] < b.hi[i] && b.lo[i] < a.hi[i]);

		/// <summary>Where o + t·d enters and leaves the box, for all t.</summary>
		internal static bool Cross(float[] o, float[] d, (float[] lo, float[] hi) box, out float enter, out float exit)
		{
			enter = float.NegativeInfinity;
			exit = float.PositiveInfinity;
			for (int i = 0; i < o.Length; i++) {
				if (d[i] == 0) {
					if (o[i] < box.lo[i] || o[i] > box.hi[i])
						return false;
					continue;
				}
				float a = (box.lo[i] - o[i]) / d[i], b = (box.hi[i] - o[i]) / d[i];
				enter = Math.Max(enter, Math.Min(a, b));
				exit = Math.Min(exit, Math.Max(a, b));
			}
			return enter <= exit;
		}
	}
}
