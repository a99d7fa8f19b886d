using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace LordaVel
{

	/// <summary>
	/// Simple navigation path. Character walk on a predefined path, i.e. the children of this object. 
	/// </summary>
	public class NavigationPath : MonoBehaviour, INavigationSupplier
	{
		/// <summary>
		/// The tolerance in which points are still considered to be "on" the path
		/// </summary>
		public float tolerance = .1f;

		public PathStep.FacingOption facing;

		public string animationParameter;

		GameObject INavigationSupplier.gameObject => this.gameObject;

		/// <summary>
		/// Gets the walking list of path steps from any point on the path to any other point on the path.
		/// </summary>
		/// <returns>The path.</returns>
		/// <param name="startPosRaw">Start position raw.</param>
		/// <param name="targetPosRaw">Target position raw.</param>
		public List<PathStep> Path(Vector2 startPosRaw, Vector2 targetPosRaw)
		{
			// Create our result list.
			List<PathStep> result = new List<PathStep>();

			// Determine which line is closest to the start
			float distanceToSeg;
			Line segment = new Line();
			Vector2 startPoint;
			int lowerIndexStart;
			// lowerIndex is the index of the first child of the closest segment, which runs from
			// child i to child i+1.
			SegmentWithClosestPoint(startPosRaw, out startPoint, out distanceToSeg, out lowerIndexStart, out segment);

			// Add the first two steps. Our first step is our current position, and our second position is the closest point on the line to our current position.
			// This allows us to avoid having to move to the [lowerIndexStart]-th position first and then turn around to move to the target position.
			result.Add(new PathStep(startPosRaw, false, facing, animationParameter));
			result.Add(new PathStep(startPoint, false, facing, animationParameter));

			// Similar for the last point, determinte the closest line.
			Vector2 endPoint;
			int lowerIndexEnd;
			SegmentWithClosestPoint(targetPosRaw, out endPoint, out distanceToSeg, out lowerIndexEnd, out segment);


			// If we are moving down the list
			if (lowerIndexStart < lowerIndexEnd)
			{
				// Move down the list until we arrive at the lower point of the end segment
				for (int i = lowerIndexStart + 1; i <= lowerIndexEnd; i++)
				{
					result.Add(new PathStep(transform.GetChild(i).position, false, facing, animationParameter));
				}
			}
			// If we are moving up the list
			else if (lowerIndexStart > lowerIndexEnd)
			{
				// Move up the list until we arrive at the lowest index before end
				for (int i = lowerIndexStart; i > lowerIndexEnd; i--)
				{
					result.Add(new PathStep(transform.GetChild(i).position, false, facing, animationParameter));
				}
			}

			// Add our last position, which is the closes point on the path from our end position. This allows us not to have to 
			// pass the [lowerIndexEnd]-th point and then move back around to the last points.
			result.Add(new PathStep(endPoint, false, facing, animationParameter));

			// Return the final result.
			return result;
		}

		/// <summary>
		/// Gets a point that is reachable on a path, i.e. the closes point on any line in the path.
		/// </summary>
		/// <returns>The reachable point.</returns>
		/// <param name="point">Point.</param>
		public Vector2 GetReachablePoint(Vector2 point)
		{
			Vector2 closestPoint;
			float distanceToSeg;
			int lowerIndexStart;
			Line segment = new Line();
			SegmentWithClosestPoint(point, out closestPoint, out distanceToSeg, out lowerIndexStart, out segment);

			return closestPoint;
		}

		/// <summary>
		/// Determines if the point is "reachable" on the path, i.e. the path's tolerance is bigger than the distance to the point.
		/// </summary>
		/// <returns><c>true</c> if it is reachable the specified point; otherwise, <c>false</c>.</returns>
		/// <param name="point">Point.</param>
		public bool IsPointReachable(Vector2 point)
		{
			return AnySegment(segment => segment.PointOnLine2D(point, tolerance));
		}

		/// <summary>
		/// Gets the seg with the closest point.
		/// </summary>
		/// <param name="point">Point.</param>
		/// <param name="closestPoint">Closest point.</param>
		/// <param name="distance">Distance.</param>
		/// <param name="lowerIndex">Lower index.</param>
		/// <param name="segment">Segment.</param>
		public void SegmentWithClosestPoint(Vector2 point, out Vector2 closestPoint, out float distance, out int lowerIndex, out Line segment)
		{
			// create a lineand find the closes closest point of all lines in the path
			float minDistance = float.MaxValue;
			int minLowerIndex = 0;
			Vector2 minClosedPoint = Vector2.zero;
			Line minSegment = new Line();
			// The counter runs with ForEachSegment's order, so it equals the segment's first child
			// index.
			int i = 0;

			ForEachSegment(l =>
			{
				Vector2 currentClose = l.ClosestPoint2D(point);
				float currentDistance = Vector2.Distance(point, currentClose);
				// A tie keeps the earlier segment. With fewer than two children the result is
				// index 0 and Vector2.zero.
				if (currentDistance < minDistance)
				{
					minDistance = currentDistance;
					minLowerIndex = i;
					minSegment = l;
					minClosedPoint = currentClose;
				}

				i++;
			});

			// For out
			closestPoint = minClosedPoint;
			distance = minDistance;
			segment = minSegment;
			lowerIndex = minLowerIndex;
		}

		public void ForEachSegment(System.Action<Vector3, Vector3> action)
		{
			if (action == null)
			{
				return;
			}

			Transform last = null;
			Gizmos.color = Color.green;

			// Child order defines the path; segments join neighbouring children, and the last
			// child does not link back to the first.
			foreach (Transform t in transform)
			{
				if (last != null)
				{
					action(last.position, t.position);
				}

				last = t;
			}
		}

		public void ForEachSegment(System.Action<Line> action)
		{
			if (action == null)
			{
				return;
			}

			Transform last = null;
			Gizmos.color = Color.green;

			foreach (Transform t in transform)
			{
				if (last != null)
				{
					action(new Line(last.position, t.position));
				}

				last = t;
			}
		}

		public bool AnySegment(System.Predicate<Line> condition)
		{
			if (condition == null)
			{
				// A null condition counts as a match.
				return true;
			}

			Transform last = null;
			Gizmos.color = Color.green;

			foreach (Transform t in transform)
			{
				if (last != null && condition(new Line(last.position, t.position)))
				{
					return true;
				}

				last = t;
			}

			return false;
		}

		public bool FirstSegment(System.Predicate<Line> condition, out Line result)
		{
			if (condition == null)
			{
				result = new Line();
				return true;
			}

			Transform last = null;
			foreach (Transform t in transform)
			{
				if (last != null)
				{
					Line current = new Line(last.position, t.position);
					if (condition(current))
					{
						result = current;
						return true;
					}
				}

				last = t;
			}

			result = new Line();
			return false;
		}

		/// <summary>
		/// Draws all debug information.
		/// </summary>
		private void OnDrawGizmos()
		{
			Gizmos.color = Color.red;
			ForEachSegment(Gizmos.DrawLine);
		}
	}
}
