// Stands in for Unity's UnityEngine.UI layout and scrolling components; children are not positioned.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class LayoutGroup : UIBehaviour { }

	public class HorizontalLayoutGroup : LayoutGroup { }

	public class VerticalLayoutGroup : LayoutGroup { }

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
		public Vector2 spacing { get; set; }
		public int constraintCount { get; set; } = 2;
	}

	public class ScrollRect : UIBehaviour { }
}
