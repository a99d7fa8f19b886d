using System.Collections.Generic;

namespace LordaVel
{
	public static class MatchUtil
	{
		/// <summary>
		/// True if the lists share at least one element.
		/// </summary>
		public static bool AnyMatching<T>(this List<T> a, List<T> b)
		{
			foreach (T item in a)
			{
				if (b.Contains(item))
				{
					return true;
				}
			}

			return false;
		}
	}
}
