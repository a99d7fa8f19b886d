using System;

namespace LordaVel
{
	/// <summary>
	/// A one-way link to a neighbouring point and the cost of walking it.
	/// </summary>
	[Serializable]
	public class MovementAreaConnection
	{
		public MovementAreaPoint connected;
		public float cost;

		public MovementAreaConnection(MovementAreaPoint connected, float cost)
		{
			this.connected = connected;
			this.cost = cost;
		}
	}
}
