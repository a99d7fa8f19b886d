using System.Collections.Generic;

namespace LordaVel
{
	/// <summary>
	/// Locked while any owner blocks it or any stacked block is open.
	/// </summary>
	public class Lock
	{
		private HashSet<object> owners = new HashSet<object>();
		private int stacked;

		public bool IsLocked { get { return owners.Count > 0 || stacked > 0; } }

		/// <summary>
		/// Blocks for the owner, or for a new token when none is given; returns what Unblock takes.
		/// </summary>
		public object Block(object owner = null)
		{
			if (owner == null)
				owner = new object();
			owners.Add(owner);
			return owner;
		}

		public void Unblock(object owner)
		{
			if (owner != null)
				owners.Remove(owner);
		}

		public void StackedBlock()
		{
			stacked++;
		}

		public void StackedUnblock()
		{
			if (stacked > 0)
				stacked--;
		}

		/// <summary>
		/// Drops every block, owned and stacked.
		/// </summary>
		public void Free()
		{
			owners.Clear();
			stacked = 0;
		}

		public static implicit operator bool(Lock l)
		{
			return l.IsLocked;
		}
	}
}
