using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// A segment from start to end; the 2D methods ignore z.
	/// </summary>
	public struct Line
	{
		public Vector3 start;
		public Vector3 end;

		public Line(Vector3 start, Vector3 end)
		{
			this.start = start;
			this.end = end;
		}

		/// <summary>
		/// The point of the segment (ends included) nearest to point.
		/// </summary>
		public Vector2 ClosestPoint2D(Vector2 point)
		{
			Vector2 a = start;
			Vector2 direction = (Vector2)end - a;
			float lengthSquared = direction.sqrMagnitude;
			if (lengthSquared == 0)
			{
				return a;
			}

			float t = Mathf.Clamp01(Vector2.Dot(point - a, direction) / lengthSquared);
			return a + t * direction;
		}

		/// <summary>
		/// True if point lies within tolerance of the segment.
		/// </summary>
		public bool PointOnLine2D(Vector2 point, float tolerance)
		{
			return Vector2.Distance(ClosestPoint2D(point), point) <= tolerance;
		}
	}
}
