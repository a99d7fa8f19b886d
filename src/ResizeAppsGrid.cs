/*
 * On each enable, gives the nearest GridLayoutGroup on this object or its parents a spacing of 40
 * by 20 and a constraint count of 2, and does nothing if none is found.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResizeAppsGrid : MonoBehaviour {
	GridLayoutGroup _grid;

	GridLayoutGroup grid {
		get {
			if(_grid==null) {
				_grid = GetComponentInParent<GridLayoutGroup>();
			}
			return _grid;
		}
	}

	void OnEnable()
	{
		if (grid != null) {
			grid.spacing = new Vector2 (40, 20);
			grid.constraintCount = 2;
		}
	}
}
