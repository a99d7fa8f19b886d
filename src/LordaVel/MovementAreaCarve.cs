/*
 * Converts the first path of the attached PolygonCollider2D to world space, pushes each vertex
 * away from the polygon's centroid by enlarge units, and appends the grown outline to the caller's
 * list without clearing it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
	public class MovementAreaCarve : MonoBehaviour
	{

		private PolygonCollider2D _polygonCollider2D;

		public PolygonCollider2D polygonCollider2D
		{
			get
			{
				if (_polygonCollider2D == null)
				{
					_polygonCollider2D = GetComponent<PolygonCollider2D>();
				}

				return _polygonCollider2D;
			}
		}

		public float enlarge = .2f;

		public void Carve(List<Vector2> data)
		{
			Vector2[] path = polygonCollider2D.GetPath(0);

			for (int i = 0; i < path.Length; i++)
			{
				Vector3 worldPoint = this.transform.TransformPoint(path[i]);
				path[i] = new Vector2(worldPoint.x, worldPoint.y);
			}

			Vector2 geoCenter = GeometryUtil.Centroid(path);

			for (int i = 0; i < path.Length; i++)
			{
				Vector2 direction = path[i] - geoCenter;
				direction.Normalize();
				Debug.DrawLine(path[i], path[i] + enlarge * direction, Color.yellow, 1000);
				// With enlarge 0.2, a vertex at (1,0) around a centroid at (0,0) moves to (1.2,0).
				path[i] += enlarge * direction;
			}

			data.AddRange(path);
		}
	}
}
