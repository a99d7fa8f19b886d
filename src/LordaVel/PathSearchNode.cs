using System.Collections.Generic;

namespace LordaVel
{
	/// <summary>
	/// A point reached by a PathSearch, with the cheapest known way to it and its links in the
	/// search's open queue.
	/// </summary>
	public class PathSearchNode
	{
		public MovementAreaPoint cell;
		public PathSearchNode previousPathNode;
		/// <summary>
		/// Cost of the route from the start to this node.
		/// </summary>
		public float pathCost;
		/// <summary>
		/// Estimated rest of the way: the straight distance to the target.
		/// </summary>
		public float heuristic;

		public PathSearchNode qNext;
		public PathSearchNode qPrevious;

		/// <summary>
		/// The queue order; it follows pathCost, so a cheaper route found later lowers it.
		/// </summary>
		public float cost { get { return pathCost + heuristic; } }

		public PathSearchNode(MovementAreaPoint cell, PathSearchNode previous, float heuristic)
		{
			this.cell = cell;
			this.previousPathNode = previous;
			this.heuristic = heuristic;
		}

		/// <summary>
		/// Adds the points from this node back to the start, so the path comes out from end to
		/// start (MovementArea.Path reverses it).
		/// </summary>
		public void BackTrace(List<MovementAreaPoint> path)
		{
			for (PathSearchNode node = this; node != null; node = node.previousPathNode)
			{
				path.Add(node.cell);
			}
		}
	}
}
