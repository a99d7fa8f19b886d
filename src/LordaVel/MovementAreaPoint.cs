using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
	/// <summary>
	/// A node of the walk graph. Fixed neighbours are made when baking, temporary ones for the start
	/// and end of a single search.
	/// </summary>
	public class MovementAreaPoint : ScriptableObject
	{
		public Vector2 coordinates;
		public bool partOfTeleport;
		public List<MovementAreaConnection> fixedNeighbours = new List<MovementAreaConnection>();
		public List<MovementAreaConnection> tempNeighbours = new List<MovementAreaConnection>();

		public IEnumerable<MovementAreaConnection> Neighbours
		{
			get
			{
				foreach (MovementAreaConnection connection in fixedNeighbours)
				{
					yield return connection;
				}
				foreach (MovementAreaConnection connection in tempNeighbours)
				{
					yield return connection;
				}
			}
		}
	}
}
