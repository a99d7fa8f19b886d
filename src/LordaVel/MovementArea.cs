using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;
using Assets.Scripts;
using System.Linq;

namespace LordaVel
{
	/// <summary>
	/// The polygon's first path is the walkable outline; every further path is a hole carved out of
	/// it.
	/// </summary>
	[RequireComponent(typeof(PolygonCollider2D))]
	public class MovementArea : MonoBehaviour, IPointerClickHandler, INavigationSupplier
	{
		private Room _room;

		/// <summary>
		/// Gets the parent room.
		/// </summary>
		/// <value>The room.</value>
		public Room room
		{
			get
			{
				if (_room == null)
				{
					_room = GetComponentInParent<Room>();
				}

				return _room;
			}
		}

		private DepthScaler _depthScaler;

		/// <summary>
		/// Gets the depth scaler, if present.
		/// </summary>
		/// <value>The depth scaler.</value>
		public DepthScaler depthScaler
		{
			get
			{
				if (_depthScaler == null)
				{
					_depthScaler = GetComponent<DepthScaler>();
				}

				return _depthScaler;
			}
		}

		private PolygonCollider2D _navMeshComponent;

		/// <summary>
		/// Gets the nav mesh component.
		/// </summary>
		/// <value>The nav mesh component.</value>
		public PolygonCollider2D navMeshComponent
		{
			get
			{
				if (_navMeshComponent == null)
				{
					_navMeshComponent = GetComponent<PolygonCollider2D>();
				}

				return _navMeshComponent;
			}
		}

		/// <summary>
		/// Movement is limited to this layer.
		/// </summary>
		/// <value>The nav mesh layer.</value>
		private int navMeshLayer
		{
			get
			{
				// Builds a bit mask from the layer indices, so each named layer adds one bit.
				return (1 << navMesh) |
				(1 << navMeshIgnore) |
				(1 << outlineLayer);
			}
		}

		/// <summary>
		/// Raised when an area is clicked (any in the game) bound to this room.
		/// </summary>
		public static event AreaClickEvent AnyAreaClick;

		/// <summary>
		/// Raise the Area Click event. For internal use plz
		/// </summary>
		/// <param name="data">The data.</param>
		public static void TriggerAreaClick(AreaClickEventData data)
		{
			if (AnyAreaClick != null)
			{
				AnyAreaClick.Invoke(data);
			}
		}

		/// <summary>
		/// Raised when this area is clicked.
		/// </summary>
		public event AreaClickEvent AreaClick;

		/// <summary>
		/// Binding with events to make this area clickable.
		/// </summary>
		/// <param name="data">The data.</param>
		virtual protected void OnNavMeshClick(AreaClickEventData data)
		{
			if (AreaClick != null)
			{
				AreaClick.Invoke(data);
			}

			if (AnyAreaClick != null)
			{
				AnyAreaClick.Invoke(data);
			}
		}

		/// <summary>
		/// Clears the event listeners.
		/// </summary>
		public static void ClearEventListeners()
		{
			MovementArea area = FindObjectOfType<MovementArea>();

			if (area != null && area.AreaClick != null)
			{
				var Listeners = area.AreaClick.GetInvocationList();
				if (Listeners != null)
				{
					foreach (var Listener in Listeners)
					{
						area.AreaClick -= Listener as AreaClickEvent;
					}
				}
			}

			if (MovementArea.AnyAreaClick != null)
			{
				var Listeners = MovementArea.AnyAreaClick.GetInvocationList();
				if (Listeners != null)
				{
					foreach (var Listener in Listeners)
					{
						MovementArea.AnyAreaClick -= Listener as AreaClickEvent;
					}
				}
			}
		}

		/// <summary>
		/// Handles a click on this area while its room is the current one.
		/// </summary>
		/// <param name="eventData">The pointer event data.</param>
		public void OnPointerClick(PointerEventData eventData)
		{
			if (Content.Instance.MainCamera != null && Content.Instance.CurrentRoom == room)
			{
				if (Content.Instance.click != null)
				{
					Content.Instance.click.SpawnFeedback(eventData.pointerCurrentRaycast.worldPosition);
				}

				AreaClickEventData data = new AreaClickEventData();
				data.position = eventData.pointerCurrentRaycast.worldPosition;
				data.mesh = this;
				OnNavMeshClick(data);
			}
		}

		/// <summary>
		/// The layer to check when checking if a point is still inside the room.
		/// </summary>
		/// <value>The room layer.</value>
		private int navMeshConcave
		{
			get
			{
				return LayerMask.NameToLayer("navMeshConcave");
			}
		}

		public PathStep.FacingOption facing;

		public string animationParameter;

		private int navMesh
		{
			get
			{
				return LayerMask.NameToLayer("navMesh");
			}
		}

		private int navMeshIgnore
		{
			get
			{
				return LayerMask.NameToLayer("navMeshIgnore");
			}
		}
		private int outlineLayer
		{
			get
			{
				return LayerMask.NameToLayer("Outline");
			}
		}

		private int concaveLayerMask
		{
			get
			{
				// Only the baked barrier colliders sit on this layer, so raycasts against this
				// mask see only blocking geometry.
				return (1 << navMeshConcave);
			}
		}

		// Inernal data of the mesh. How points are connected.
		[HideInInspector]
		[SerializeField]
		[Tooltip("Internal data computed when baking.")]
		public List<MovementAreaPoint> computedConnections = new List<MovementAreaPoint>();


		/// <summary>
		/// The concave space. Where to not go.
		/// </summary>
		[SerializeField]
		private List<Vector2> concaveNodes = new List<Vector2>();


		public void BakeNavMesh()
		{
			// Fewer than three points cannot enclose an area, so nothing is baked and the old
			// graph is kept.
			if (navMeshComponent.GetPath(0).Length < 3)
			{
				return;
			}

			GetConcaveNodes();

			// The outer boundary is baked first, then each hole, so the barrier colliders exist
			// before the connections are raycast against them.
			GenerateInverse(navMeshComponent.GetPath(0), false, "NavMeshInverse");

			for (int i = 1; i < navMeshComponent.pathCount; i++)
			{
				GenerateInverse(navMeshComponent.GetPath(i), true, "Carve_" + i);
			}

			// Node connections must come before teleports, because GetNodeConnections clears the
			// list and teleports link to the nodes it builds.
			GetNodeConnections();
			GetTeleportConnections();

		}

		private void GetTeleportConnections()
		{
			List<MovementAreaPoint> teleportPoints = new List<MovementAreaPoint>();
			Teleport[] teleports = GetComponentsInChildren<Teleport>();

			foreach (Teleport tele in teleports)
			{
				MovementAreaPoint pointA = ScriptableObject.CreateInstance<MovementAreaPoint>();
				pointA.coordinates = tele.PointA;
				pointA.partOfTeleport = true;
				teleportPoints.Add(pointA);

				MovementAreaPoint pointB = ScriptableObject.CreateInstance<MovementAreaPoint>();
				pointB.coordinates = tele.PointB;
				pointB.partOfTeleport = true;
				teleportPoints.Add(pointB);

				// The two ends of a teleport are joined at zero cost, so the search prefers using
				// a teleport over walking an equal distance.
				pointA.fixedNeighbours.Add(new MovementAreaConnection(pointB, 0));
				pointB.fixedNeighbours.Add(new MovementAreaConnection(pointA, 0));

				foreach (MovementAreaPoint point in computedConnections)
				{
					TestCellConnection(point, pointA);
					TestCellConnection(point, pointB);
				}

			}

			// Teleport points are added after the loop, so they are tested against corner nodes
			// and never against each other.
			computedConnections.AddRange(teleportPoints);
		}

		/// <summary>
		/// Gets all node points that are at a corner of the path (vertices with a concave inner angle).
		/// </summary>
		private void GetConcaveNodes()
		{
			Vector2[] path = navMeshComponent.GetPath(0);

			// Shoelace sum as in GenerateInverse: above zero the outline runs clockwise.
			float sum = 0;
			for (int i = 0; i < path.Length; i++)
			{
				sum += (path[(i + 1) % path.Length].x - path[i].x) * (path[(i + 1) % path.Length].y + path[i].y);
			}

			List<Vector2> nodes = new List<Vector2>();
			for (int i = 0; i < path.Length; i++)
			{
				// On the outer path only concave corners are kept, since convex corners can never
				// bend a shortest path; a left turn is concave in clockwise order only.
				if (GeometryUtil.IsVertexConcave(path, i) == sum > 0)
				{
					nodes.Add(path[i]);
				}
			}

			// Every vertex of a hole is kept, because any corner of an obstacle may be needed to
			// walk around it.
			for (int i = 1; i < navMeshComponent.pathCount; i++)
			{
				for (int j = 0; j < navMeshComponent.GetPath(i).Length; j++)
				{
					nodes.Add(navMeshComponent.GetPath(i)[j]);
				}
			}

			concaveNodes.Clear();
			// The reference is replaced, so clearing first only empties the old list.
			concaveNodes = nodes;
		}

		/// <summary>
		/// Gets the node connections, calculated from the concave nodes.
		/// </summary>
		private void GetNodeConnections()
		{
			computedConnections.Clear();

			for (int i = 0; i < concaveNodes.Count; i++)
			{
				computedConnections.Add(ScriptableObject.CreateInstance<MovementAreaPoint>());
				computedConnections[i].coordinates = concaveNodes[i];
			}

			for (int i = 0; i < computedConnections.Count; i++)
			{
				// Each pair is tested once; TestCellConnection adds the link in both directions.
				for (int j = i + 1; j < computedConnections.Count; j++)
				{
					TestCellConnection(computedConnections[i], computedConnections[j]);
				}
			}
		}

		/// <summary>
		/// Determines ifs there is a direct, unblocked connection between cell1 and cell2.
		/// </summary>
		/// <param name="cell1">Cell1.</param>
		/// <param name="cell2">Cell2.</param>
		/// <param name="temporary">If true, the link is temporary (tempNeighbours); otherwise fixed.</param>
		private void TestCellConnection(MovementAreaPoint cell1, MovementAreaPoint cell2, bool temporary = false, float overWriteCosts = -1)
		{
			// A hit on the barrier layer means the straight line is blocked and no link is made.
			RaycastHit2D hit = Physics2D.Raycast(cell1.coordinates, cell2.coordinates - cell1.coordinates, Vector2.Distance(cell1.coordinates, cell2.coordinates), concaveLayerMask);

			if (hit.collider == null)
			{
				float connectionDistance = overWriteCosts;
				// A negative cost means use the straight distance; zero or more overrides it.
				if (overWriteCosts < 0)
				{
					connectionDistance = Vector2.Distance(cell1.coordinates, cell2.coordinates);
				}
				// Temporary links are cleared before every search, while fixed links last until
				// the next bake.
				if (temporary)
				{
					cell1.tempNeighbours.Add(new MovementAreaConnection(cell2, connectionDistance));
					cell2.tempNeighbours.Add(new MovementAreaConnection(cell1, connectionDistance));
				}
				else
				{
					cell1.fixedNeighbours.Add(new MovementAreaConnection(cell2, connectionDistance));
					cell2.fixedNeighbours.Add(new MovementAreaConnection(cell1, connectionDistance));
				}
			}

		}

		/// <summary>
		/// Gets the optimal path from any point in the room to another point in the room. If the points are not 
		/// reachable, a closest reachable point will be calculated.
		/// </summary>
		/// <returns>The path.</returns>
		/// <param name="startPosRaw">Start position raw.</param>
		/// <param name="targetPosRaw">Target position raw.</param>
		public List<PathStep> Path(Vector2 startPosRaw, Vector2 targetPosRaw)
		{
			Vector2 startPos = startPosRaw;
			bool startPointReachable = IsPointReachable(startPosRaw);
			if (!startPointReachable)
			{
				startPos = GetReachablePoint(startPosRaw);
			}
			Vector2 targetPos = targetPosRaw;
			bool targetPointReachable = IsPointReachable(targetPosRaw);
			if (!targetPointReachable)
			{
				targetPos = GetReachablePoint(targetPosRaw);
			}

			RaycastHit2D hit = Physics2D.Raycast(startPos, targetPos - startPos, Vector2.Distance(startPos, targetPos), concaveLayerMask);

			List<PathStep> steps = new List<PathStep>();

			// If nothing blocks the straight line, two steps (start and target) are enough.
			if (hit.collider == null || !(IsPointReachable(startPos)) && IsPointReachable(targetPos))
			{
				steps.Add(new PathStep(startPos, false, facing, animationParameter));
				steps.Add(new PathStep(targetPos, false, facing, animationParameter));
				return steps;
			}
			else
			{
				MovementAreaPoint start = ScriptableObject.CreateInstance<MovementAreaPoint>();
				start.coordinates = startPos;
				MovementAreaPoint end = ScriptableObject.CreateInstance<MovementAreaPoint>();
				end.coordinates = targetPos;

				// Old temporary links from the previous search are cleared before new ones are
				// added for this search's start and end.
				foreach (MovementAreaPoint point in computedConnections)
				{
					if (point == null)
					{
						continue;
					}
					point.tempNeighbours.Clear();
				}

				foreach (MovementAreaPoint point in computedConnections)
				{
					if (point == null)
					{
						continue;
					}
					TestCellConnection(point, start, true);
					TestCellConnection(point, end, true);
				}


				PathSearch search = new PathSearch(start, end);
				search.FindPath();

				List<MovementAreaPoint> path = null;

				// The path is returned from end to start, which is why the steps are reversed
				// below.
				path = search.GetPath();

				if (path == null)
				{
					// The temporary start and end points are destroyed on every exit so they do
					// not pile up.
					Destroy(start);
					Destroy(end);
					return null;
				}

				bool wasStepTeleport = false;
				foreach (MovementAreaPoint point in path)
				{
					// Only the first point of a teleport pair is flagged, so a jump is started
					// once and not again on landing.
					steps.Add(new PathStep(point.coordinates, !wasStepTeleport && point.partOfTeleport, facing, animationParameter));
					wasStepTeleport = point.partOfTeleport;
				}

				if (!startPointReachable)
				{
					// Added before the reverse, so after reversing the original unreachable start
					// comes first.
					steps.Add(new PathStep(startPosRaw, false, facing, animationParameter));
				}

				steps.Reverse();

				Destroy(start);
				Destroy(end);


				return steps;
			}
		}

		/// <summary>
		/// Returns a path search object useful for debugging.
		/// </summary>
		/// <returns>The path search.</returns>
		/// <param name="startPosRaw">Start position raw.</param>
		/// <param name="targetPosRaw">Target position raw.</param>
		public PathSearch DebugPathSearch(Vector2 startPosRaw, Vector2 targetPosRaw)
		{
			Vector2 startPos = startPosRaw;
			bool startPointReachable = IsPointReachable(startPosRaw);
			if (!startPointReachable)
			{
				startPos = GetReachablePoint(startPosRaw);
			}
			Vector2 targetPos = targetPosRaw;
			bool targetPointReachable = IsPointReachable(targetPosRaw);
			if (!targetPointReachable)
			{
				targetPos = GetReachablePoint(targetPosRaw);
			}

			RaycastHit2D hit = Physics2D.Raycast(startPos, targetPos - startPos, Vector2.Distance(startPos, targetPos), concaveLayerMask);

			if (hit.collider == null || !(IsPointReachable(startPos)) && IsPointReachable(targetPos))
			{
				return null;
			}
			else
			{
				MovementAreaPoint start = ScriptableObject.CreateInstance<MovementAreaPoint>();
				start.coordinates = startPos;
				MovementAreaPoint end = ScriptableObject.CreateInstance<MovementAreaPoint>();
				end.coordinates = targetPos;

				foreach (MovementAreaPoint point in computedConnections)
				{
					if (point == null)
					{
						continue;
					}
					point.tempNeighbours.Clear();
					// Unlike Path, these links are added as fixed, so they stay on the baked nodes
					// after debugging.
					TestCellConnection(point, start);
					TestCellConnection(point, end);
				}


				return new PathSearch(start, end);
			}
		}

		/// <summary>
		/// Gets a close, reachable point for a desired point (might be unreachable).
		/// </summary>
		/// <returns>The reachable point.</returns>
		/// <param name="point">Point.</param>
		public Vector2 GetReachablePoint(Vector2 point)
		{


			float minDistanceToTarget = float.MaxValue;
			Vector2 minReachablePoint = point;

			for (int i = 0; i != navMeshComponent.pathCount; i++)
			{
				Vector2[] path = navMeshComponent.GetPath(i);

				for (int j = 1; j < path.Length; j++)
				{
					Line line = new Line(path[j - 1], path[j]);
					Vector2 closest = line.ClosestPoint2D(point);
					// The point is pushed 0.01 further along the click-to-edge direction, so an
					// outside click lands just inside the edge.
					closest = closest + .01f * (closest - point).normalized;
					float distance = Vector2.Distance(closest, point);

					if (distance < minDistanceToTarget && IsPointReachable(closest))
					{
						minDistanceToTarget = distance;
						minReachablePoint = closest;
					}

				}

				// The closing edge from the last vertex back to the first is not covered by the
				// loop above.
				Line getClosestNodeLine = new Line(path[path.Length - 1], path[0]);
				Vector2 lastClosest = getClosestNodeLine.ClosestPoint2D(point);
				lastClosest = lastClosest + .05f * (lastClosest - point).normalized;
				float lastDistance = Vector2.Distance(lastClosest, point);

				// This closing edge is accepted without the reachability test and with a 0.05
				// push.
				if (lastDistance < minDistanceToTarget)
				{
					minDistanceToTarget = lastDistance;
					minReachablePoint = lastClosest;
				}

			}



			return minReachablePoint;
		}

		/// <summary>
		/// Determines if the point is reachable in the given room.
		/// </summary>
		/// <returns><c>true</c> if it is reachable the specified point; otherwise, <c>false</c>.</returns>
		/// <param name="point">Point.</param>
		public bool IsPointReachable(Vector2 point)
		{
			return navMeshComponent.OverlapPoint(point);
		}

		/// <summary>
		/// Generates the inverse.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="IsCarve">If set to <c>true</c> this is a carving.</param>
		/// <param name="name">The name of the child object.</param>
		private void GenerateInverse(Vector2[] path, bool IsCarve, string name)
		{
			if (path.Length < 3)
			{
				return;
			}

			float minX = path[0].x;
			float maxX = path[0].x;
			float minY = path[0].y;
			float maxY = path[0].y;
			float sum = 0;
			for (int i = 0; i < path.Length; i++)
			{
				Vector2 one = path[i];
				Vector2 next = (path[(i + 1) % (path.Length)]);

				minX = one.x < minX ? one.x : minX;
				maxX = one.x > maxX ? one.x : maxX;

				minY = one.y < minY ? one.y : minY;
				maxY = one.y > maxY ? one.y : maxY;

				// Shoelace sum; its sign gives the winding direction, which decides whether
				// offsets point in or out.
				sum += (next.x - one.x) * (next.y + one.y);
			}
			// The bounding box is grown by one unit on each side, so the outer frame always lies
			// clear of the walkable shape.
			minX--;
			maxX++;
			minY--;
			maxY++;

			Vector2 TopLeftIn = new Vector2(minX, maxY);
			Vector2 TopRitghtIn = new Vector2(maxX, maxY);
			Vector2 BottomLeftIn = new Vector2(minX, minY);
			Vector2 BottomRightIn = new Vector2(maxX, minY);

			Vector2[] StartingVertices = { TopLeftIn, TopRitghtIn, BottomRightIn, BottomLeftIn };

			List<Vector2> offsetOutline = new List<Vector2>();
			for (int i = 0; i < path.Length; i++)
			{
				Vector2 prev = path[(i == 0 ? path.Length - 1 : i - 1)];
				Vector2 current = path[i];
				Vector2 next = path[(i + 1) % path.Length];

				Vector2 prevDir = (prev - current).normalized;
				Vector2 nextDir = (next - current).normalized;

				Vector2 combined = prevDir + nextDir;
				combined = combined.normalized;


				// Offset along the angle bisector, scaled so each edge moves 0.1 away. Example: at
				// a right angle the half angle is 45°, so the corner moves about 0.141.
				float offsetLength = 0.1f / Mathf.Sin(Vector2.Angle(prevDir, combined) * Mathf.Deg2Rad);
				Vector2 outwardvector = (combined) * offsetLength;



				// The offset is flipped for concave corners and for clockwise versus
				// counter-clockwise input, so barriers always sit just outside the walkable area.
				if ((!IsCarve && sum > 0) || (IsCarve && sum < 0))
				{
					offsetOutline.Add(GeometryUtil.IsVertexConcave(path, i) ? (current + outwardvector) : current - outwardvector);
				}
				else if ((!IsCarve && sum < 0) || (IsCarve && sum > 0))
				{
					offsetOutline.Add(GeometryUtil.IsVertexConcave(path, i) ? (current - outwardvector) : current + outwardvector);
				}
			}

			// An existing child of the same name is reused, so baking again overwrites it and does
			// not add a duplicate.
			Transform barrier = this.transform.Find(name);
			GameObject child = null;
			if (barrier != null)
			{
				child = barrier.gameObject;
			}
			else
			{
				child = new GameObject();
			}

			child.name = name;
			child.layer = LayerMask.NameToLayer("navMeshConcave");
			child.transform.parent = this.transform;
			PolygonCollider2D coll = child.GetComponent<PolygonCollider2D>();
			if (coll == null)
			{
				coll = child.AddComponent<PolygonCollider2D>();
			}

			if (!IsCarve)
			{
				// The outer frame plus the offset outline as a second path makes a collider that
				// covers everything outside the walkable area.
				coll.pathCount = 2;
				coll.SetPath(0, StartingVertices);
				coll.SetPath(1, offsetOutline.ToArray());
			}
			else
			{
				coll.pathCount = 1;
				coll.SetPath(0, offsetOutline.ToArray());
			}

		}

		/// <summary>
		/// Inverts the vertex order.
		/// </summary>
		/// <param name="collider">Collider.</param>
		/// <param name="pathNumber">Path number.</param>
		public void InvertVertexOrder(PolygonCollider2D collider, int pathNumber)
		{
			if (collider.GetPath(pathNumber).Length > 2)
			{

				Vector2[] path = collider.GetPath(pathNumber);
				List<Vector2> reversed = new List<Vector2>();
				foreach (Vector2 vertex in path)
				{
					reversed.Add(vertex);
				}

				reversed.Reverse();
				collider.SetPath(pathNumber, reversed.ToArray());
			}
		}

		/// <summary>
		/// Draws the boundaries.
		/// </summary>
		private void OnDrawGizmos()
		{
			Gizmos.color = Color.red;

			for (int j = 0; j < navMeshComponent.pathCount; j++)
			{
				for (int i = 0; i < navMeshComponent.GetPath(j).Length; i++)
				{

					Vector3 vertex = navMeshComponent.GetPath(j)[i];
					Vector3 nextVertex = Vector3.zero;

					if (i == navMeshComponent.GetPath(j).Length - 1)
					{
						nextVertex = navMeshComponent.GetPath(j)[0];
					}
					else
					{
						nextVertex = navMeshComponent.GetPath(j)[i + 1];
					}

					Gizmos.DrawLine(transform.position + vertex, transform.position + nextVertex);
				}
			}

		}

		GameObject INavigationSupplier.gameObject => this.gameObject;
	}

	public class AreaClickEventData
	{

		public Vector3 position;


		public INavigationSupplier mesh;

	}
}
