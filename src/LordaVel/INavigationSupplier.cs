using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
	/// <summary>
	/// Something characters can walk on: a room's MovementArea or a NavigationPath.
	/// </summary>
	public interface INavigationSupplier
	{
		List<PathStep> Path(Vector2 startPosRaw, Vector2 targetPosRaw);
		bool IsPointReachable(Vector2 point);
		Vector2 GetReachablePoint(Vector2 point);
		GameObject gameObject { get; }
	}
}
