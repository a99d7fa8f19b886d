using UnityEngine;

namespace LordaVel {
	public static class HierarchyUtil
	{
		/// <summary>
		/// The names from the root down to the object, joined by "/", e.g. "Flow/Quest1/Talk".
		/// </summary>
		public static string FullHierarchyPath(GameObject obj)
		{
			string path = obj.name;
			for (Transform t = obj.transform.parent; t != null; t = t.parent)
			{
				path = t.name + "/" + path;
			}
			return path;
		}
	}
}
