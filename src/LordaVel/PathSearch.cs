/*
 * Finds a route between two MovementAreaPoint cells by best-first search. Open nodes sit in a
 * doubly linked queue sorted by ascending cost. DistanceMap keeps one node per point. CheckQueue
 * pops the cheapest node, and TouchCell creates or relaxes a node for each connected neighbour.
 * The constructor seeds the queue with the start, FindPath repeats CheckQueue, and GetPath walks
 * back from the target node; exceeding any iteration limit sets hadError, after which GetPath
 * returns null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
	public class PathSearch
	{
		public PathSearchNode queueStart { get { return qStart; } }
		
		private bool hadError = false;
		private PathSearchNode qStart;
		
		public MovementAreaPoint start;
		public MovementAreaPoint target;

		public Dictionary<MovementAreaPoint, PathSearchNode> DistanceMap = new Dictionary<MovementAreaPoint, PathSearchNode>();
		private PathSearchNode targetNode = null;	// set if the path and the target is found
		
		public PathSearch (MovementAreaPoint start, MovementAreaPoint target)
		{
			this.start = start;
			this.target = target;

			PathSearchNode startNode = new PathSearchNode(this.start, null, Vector3.Distance(this.start.coordinates, this.target.coordinates));
			// The start's pathCost is 0, and the third argument is its straight-line distance to
			// the target.
			startNode.pathCost = 0.0f;
			DistanceMap[start] = startNode;
			AddToQueue (startNode);
		}

		private void AddToQueue(PathSearchNode node) 
		{
			if (qStart == null) 
			{
				qStart = node;
				return;
			}
			
			PathSearchNode current = qStart;
			int iterationCount = 0;
			int iterationLimit = 256;
			// Stops at the first node whose cost is not lower, so the new node goes ahead of nodes
			// with equal cost; reaching the tail appends it instead.
			while (current.cost < node.cost && ++iterationCount < iterationLimit) 
			{
				if (current.qNext == null) 
				{
					current.qNext = node;
					node.qPrevious = current;
					return;
				}
				
				current = current.qNext;
			}

			// After 256 steps the node is still linked in where the walk stopped, and the whole
			// search is flagged.
			if (iterationCount >= iterationLimit) 
			{
				Debug.LogError("Iteration limit exceded");
				hadError = true;
			}

			node.qNext = current;
			node.qPrevious = current.qPrevious;
			if (node.qPrevious == null) 
			{
				// qStart has to be set manually in this case
				qStart = node;
			} 
			else 
			{
				node.qPrevious.qNext = node;
			}
			
			node.qNext.qPrevious = node;
		}
		
		private void UpdateQueuePosition(PathSearchNode node) 
		{
			// The head and an already popped node both have qPrevious null, so both return here; a
			// popped node is therefore never put back into the queue.
			if (node.qPrevious == null || node.qPrevious.cost <= node.cost) return;
			
			node.qPrevious.qNext = node.qNext;
			if (node.qNext != null) node.qNext.qPrevious = node.qPrevious;
			node.qNext = null;
			
			PathSearchNode current = node.qPrevious;
			node.qPrevious = null;
			int iterationCount = 0;
			int iterationLimit = 256;
			
			// Walks backward while the predecessor still costs more; reaching the head makes the
			// node the new qStart.
			while (node.cost < current.cost && ++iterationCount < iterationLimit) 
			{
				if (current.qPrevious == null) 
				{
					current.qPrevious = node;
					node.qNext = current;
					qStart = node;
					return;
				}

				current = current.qPrevious;
			}
			
			if (iterationCount >= iterationLimit) 
			{
				Debug.LogError("Iteration limit exceded");
				hadError = true; 
			}
			
			node.qPrevious = current;
			node.qNext = current.qNext;
			current.qNext = node;
			
			if (node.qNext != null) node.qNext.qPrevious = node;
		}

		//	Returns the node with the lowest score.
		private PathSearchNode Pop() 
		{
			if (qStart == null) return null;
			
			PathSearchNode head = qStart;
			qStart = head.qNext;
			if (qStart != null) qStart.qPrevious = null;
			head.qNext = null;
			
			return head;
		}

		public bool foundPath { get { return (targetNode != null); } }

		public List<MovementAreaPoint> GetPath() 
		{
			if (targetNode == null || hadError) return null;

			List<MovementAreaPoint> result = new List<MovementAreaPoint>();
			targetNode.BackTrace(result);
			return result;
		}

		public void FindPath() 
		{
			int iterations = 0;
			int iterationLimit = 99;
			
			// A false result from CheckQueue ends the loop before the counter moves, while 99
			// calls in a row that all return true flag an error.
			while (CheckQueue () && ++iterations < iterationLimit && !hadError) 
			{
				// Empty iteration.
			}

			if (iterations >= iterationLimit) 
			{
				Debug.LogError("Pathsearch Exceded Limit");
				hadError = true;
			}
		}

		// returns false if the queue is empty or no shorter path to the target can be found
		public bool CheckQueue() 
		{
			PathSearchNode currentNode = Pop (); 

			// Once the target has a node, a popped node costing at least the target's pathCost
			// cannot give a cheaper route, so the search ends.
			if (currentNode == null || ((targetNode != null) && (currentNode.pathCost >= targetNode.pathCost))) 
			{
				return false;
			}
			
			foreach (MovementAreaConnection connection in currentNode.cell.Neighbours) 
			{
				if (connection == null) continue;
				if (connection.connected != null) 
				{
					TouchCell(connection, currentNode);
				}
			}
			
			return true;
		}

		public void TouchCell(MovementAreaConnection connection, PathSearchNode previous) 
		{
			if (DistanceMap.ContainsKey(connection.connected)) 
			{
				PathSearchNode node = DistanceMap[connection.connected];
				float newPathCost = previous.pathCost + connection.cost;

				// E.g. a node at pathCost 5, reached from a predecessor at 2 over a connection of
				// cost 1, drops to 3 and may move forward in the queue.
				if (node.pathCost > newPathCost) 
				{
					node.previousPathNode = previous;
					node.pathCost = newPathCost;
									
					UpdateQueuePosition(node);
				}
			} 
			else 
			{
				PathSearchNode nextNode = new PathSearchNode(connection.connected, previous, Vector3.Distance(connection.connected.coordinates, target.coordinates));
				nextNode.pathCost = previous.pathCost + connection.cost;
				DistanceMap.Add (connection.connected, nextNode);
				AddToQueue (nextNode);
				
				// targetNode is the same object as the one in DistanceMap, so later relaxations of
				// the target lower the bound that CheckQueue compares against.
				if (connection.connected == target) 
				{
					targetNode = nextNode;
				}
			}
		}
	}
}
