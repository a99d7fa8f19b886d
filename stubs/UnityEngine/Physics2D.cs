// Stands in for Unity's 2D physics: queries and trigger messages over the live colliders, no simulation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Answers 2D queries by testing a ray or point against each live collider's world polygon, and
	/// has no simulation, so bodies never move and joints apply no force. Trigger messages come
	/// from comparing the pairs that overlap on this call with the pairs from the last call.
	/// </summary>
	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public Vector2 normal { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics2D
	{
		public const int AllLayers = -1;
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			var hits = RaycastAll(origin, direction, distance, layerMask);
			return hits.Length > 0 ? hits[0] : new RaycastHit2D();
		}

		// One hit per collider, nearest first; a collider holding the origin is hit at distance 0.
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			Vector2 d = direction.normalized;
			var hits = new List<RaycastHit2D>();
			foreach (var c in Collider2D.Live(layerMask))
			{
				var paths = c.WorldPaths();
				if (Geometry2D.Contains(paths, origin))
				{
					hits.Add(new RaycastHit2D { collider = c, point = origin, normal = -d, distance = 0 });
					continue;
				}
				float best = float.PositiveInfinity;
				Vector2 normal = Vector2.zero;
				if (d.sqrMagnitude > 0)
				{
					foreach (var path in paths)
					{
						for (int i = 0; i < path.Length; i++)
						{
							Vector2 a = path[i], s = path[(i + 1) % path.Length] - a;
							float den = Geometry2D.Cross(d, s);
							if (Math.Abs(den) < 1e-12f) continue;
							float t = Geometry2D.Cross(a - origin, s) / den;
							float u = Geometry2D.Cross(a - origin, d) / den;
							if (u < 0 || u > 1 || t < 0 || t > distance || t >= best) continue;
							best = t;
							normal = new Vector2(-s.y, s.x).normalized;
							if (Vector2.Dot(normal, d) > 0) normal = -normal;
						}
					}
				}
				if (!float.IsInfinity(best))
					hits.Add(new RaycastHit2D { collider = c, point = origin + d * best, normal = normal, distance = best });
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits.ToArray();
		}

		public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers)
		{
			var all = OverlapPointAll(point, layerMask);
			return all.Length > 0 ? all[0] : null;
		}

		// Sorted by increasing z, as Unity does.
		public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers)
		{
			var found = new List<Collider2D>();
			foreach (var c in Collider2D.Live(layerMask))
				if (Geometry2D.Contains(c.WorldPaths(), point)) found.Add(c);
			return found.OrderBy(c => c.transform.position.z).ToArray();
		}

		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		// Once a frame: OnTriggerEnter2D/Stay2D/Exit2D to both objects of each pair that starts, keeps
		// or stops overlapping, where one collider is a trigger and one has a Rigidbody2D.
		internal static void SendTriggerMessages()
		{
			var live = new List<Collider2D>(Collider2D.Live(AllLayers));
			var paths = new List<Vector2[]>[live.Count];
			var boxes = new Rect[live.Count];
			var bodies = new Rigidbody2D[live.Count];
			for (int i = 0; i < live.Count; i++)
			{
				paths[i] = live[i].WorldPaths();
				boxes[i] = Geometry2D.Box(paths[i]);
				bodies[i] = live[i].attachedRigidbody;
			}
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					if (!live[i].isTrigger && !live[j].isTrigger) continue;
					if (bodies[i] == null && bodies[j] == null) continue;
					if (bodies[i] != null && bodies[i] == bodies[j]) continue;
					if (!Geometry2D.BoxesTouch(boxes[i], boxes[j]) || !Geometry2D.Overlap(paths[i], paths[j])) continue;
					now.Add(live[i].serial < live[j].serial ? (live[i], live[j]) : (live[j], live[i]));
				}
			}
			var before = touching;
			touching = now;
			foreach (var pair in now)
				Send(pair, before.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			foreach (var pair in before)
				if (!now.Contains(pair)) Send(pair, "OnTriggerExit2D");
		}

		static void Send((Collider2D a, Collider2D b) pair, string message)
		{
			// Here the message goes only to each collider's own GameObject, unlike Unity, which
			// also sends trigger callbacks to the GameObject of the collider's attached
			// Rigidbody2D.
			if (pair.a != null) pair.a.gameObject.SendMessage(message, pair.b, SendMessageOptions.DontRequireReceiver);
			if (pair.b != null) pair.b.gameObject.SendMessage(message, pair.a, SendMessageOptions.DontRequireReceiver);
		}
	}

	// Polygon helpers; a shape is a list of closed paths filled by the even-odd rule (inner paths make holes).
	static class Geometry2D
	{
		internal static float Cross(Vector2 a, Vector2 b) { return a.x * b.y - a.y * b.x; }

		internal static bool Contains(List<Vector2[]> paths, Vector2 p)
		{
			bool inside = false;
			foreach (var path in paths)
			{
				for (int i = 0, j = path.Length - 1; i < path.Length; j = i++)
				{
					Vector2 a = path[i], b = path[j];
					if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
						inside = !inside;
				}
			}
			return inside;
		}

		internal static Rect Box(List<Vector2[]> paths)
		{
			float x0 = float.PositiveInfinity, y0 = float.PositiveInfinity, x1 = float.NegativeInfinity, y1 = float.NegativeInfinity;
			foreach (var path in paths)
			{
				foreach (var p in path)
				{
					x0 = Math.Min(x0, p.x); y0 = Math.Min(y0, p.y);
					x1 = Math.Max(x1, p.x); y1 = Math.Max(y1, p.y);
				}
			}
			return x0 > x1 ? new Rect() : Rect.MinMaxRect(x0, y0, x1, y1);
		}

		internal static bool BoxesTouch(Rect a, Rect b)
		{
			return a.xMin <= b.xMax && b.xMin <= a.xMax && a.yMin <= b.yMax && b.yMin <= a.yMax;
		}

		static bool SegmentsCross(Vector2 a, Vector2 b, Vector2 c, Vector2 d)
		{
			Vector2 r = b - a, s = d - c;
			float den = Cross(r, s);
			if (Math.Abs(den) < 1e-12f) return false;
			float t = Cross(c - a, s) / den, u = Cross(c - a, r) / den;
			return t >= 0 && t <= 1 && u >= 0 && u <= 1;
		}

		// Boundaries cross, or (none crossing) a vertex of one shape lies inside the other.
		internal static bool Overlap(List<Vector2[]> a, List<Vector2[]> b)
		{
			foreach (var pa in a)
				for (int i = 0; i < pa.Length; i++)
					foreach (var pb in b)
						for (int j = 0; j < pb.Length; j++)
							if (SegmentsCross(pa[i], pa[(i + 1) % pa.Length], pb[j], pb[(j + 1) % pb.Length])) return true;
			foreach (var pa in a)
				if (pa.Length > 0 && Contains(b, pa[0])) return true;
			foreach (var pb in b)
				if (pb.Length > 0 && Contains(a, pb[0])) return true;
			return false;
		}
	}

	public abstract class Collider2D : Behaviour
	{
		static readonly List<Collider2D> all = new List<Collider2D>();
		static int serials;
		internal readonly int serial;

		public bool isTrigger;
		public Vector2 offset;

		protected Collider2D()
		{
			serial = ++serials;
			all.Add(this);
		}

		// Enabled colliders on active scene objects whose layer is in the mask.
		internal static IEnumerable<Collider2D> Live(int layerMask)
		{
			all.RemoveAll(c => c._destroyed);
			foreach (var c in all.ToArray())
				if (c.enabled && c.ActiveInGame && (layerMask & (1 << c.gameObject.layer)) != 0)
					yield return c;
		}

		public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

		public bool OverlapPoint(Vector2 point) { return enabled && ActiveInGame && Geometry2D.Contains(WorldPaths(), point); }

		internal abstract IEnumerable<Vector2[]> LocalPaths();

		internal List<Vector2[]> WorldPaths()
		{
			var t = transform;
			var result = new List<Vector2[]>();
			foreach (var path in LocalPaths())
			{
				var w = new Vector2[path.Length];
				for (int i = 0; i < path.Length; i++) w[i] = t.TransformPoint(path[i] + offset);
				result.Add(w);
			}
			return result;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal override IEnumerable<Vector2[]> LocalPaths()
		{
			float x = size.x / 2, y = size.y / 2;
			yield return new[] { new Vector2(-x, -y), new Vector2(x, -y), new Vector2(x, y), new Vector2(-x, y) };
		}
	}

	public class PolygonCollider2D : Collider2D
	{
		List<Vector2[]> paths = new List<Vector2[]> { new Vector2[0] };

		public int pathCount
		{
			get { return paths.Count; }
			set
			{
				while (paths.Count > value) paths.RemoveAt(paths.Count - 1);
				while (paths.Count < value) paths.Add(new Vector2[0]);
			}
		}

		public Vector2[] points
		{
			get { return GetPath(0); }
			set { pathCount = 1; SetPath(0, value); }
		}

		public Vector2[] GetPath(int index) { return (Vector2[])paths[index].Clone(); }

		public void SetPath(int index, Vector2[] points)
		{
			paths[index] = (Vector2[])points.Clone();
		}

		internal override IEnumerable<Vector2[]> LocalPaths() { return paths; }
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public abstract class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
	}

	/// <summary>
	/// These are plain settings with no effect in this stub, while Unity's joint drives the
	/// connected bodies.
	/// </summary>
	public class SpringJoint2D : Joint2D
	{
		public bool autoConfigureDistance = true;
		public float distance = 1f;
		public float dampingRatio;
		public float frequency = 1f;
	}
}
