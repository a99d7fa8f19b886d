using UnityEngine;

namespace LordaVel
{
	public static class GeometryUtil
	{
		/// <summary>
		/// True if the polygon turns left at index, which is a concave corner for clockwise vertex
		/// order; for counter-clockwise order the answer is inverted, and callers flip by the
		/// winding (MovementArea.GenerateInverse).
		/// </summary>
		public static bool IsVertexConcave(Vector2[] polygon, int index)
		{
			Vector2 incoming = polygon[index] - polygon[MathUtil.Mod(index - 1, polygon.Length)];
			Vector2 outgoing = polygon[(index + 1) % polygon.Length] - polygon[index];
			return incoming.x * outgoing.y - incoming.y * outgoing.x > 0;
		}

		/// <summary>
		/// Distance in the xy plane.
		/// </summary>
		public static float dist2D(Vector3 a, Vector3 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y).magnitude;
		}

		/// <summary>
		/// The mean of the points.
		/// </summary>
		public static Vector2 Centroid(Vector2[] points)
		{
			Vector2 sum = Vector2.zero;
			foreach (Vector2 point in points)
			{
				sum += point;
			}

			return sum / points.Length;
		}

		public static Vector2 to2D(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}
}

// MovementArea.cs imports this namespace; the helpers are in LordaVel, where their other callers
// (Movement, PointerHelper, MovementAreaCarve) find them.
namespace Assets.Scripts
{
}
