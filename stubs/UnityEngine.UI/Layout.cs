// Stands in for Unity's UnityEngine.UI layout and scrolling components; horizontal and vertical groups line
// their children up (no padding, spacing or resizing), the others don't position them.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class LayoutGroup : UIBehaviour
	{
		// Places the active children one after another from the left (or the top) of this rect, in order.
		internal void Stack(bool horizontal)
		{
			var rt = transform as RectTransform;
			if (rt == null) {
				return;
			}
			Rect r = rt.rect;
			float at = horizontal ? r.xMin : r.yMax;
			foreach (Transform t in rt) {
				var c = t as RectTransform;
				if (c == null || !c.gameObject.activeSelf) {
					continue;
				}
				Rect cr = c.rect;
				Vector2 p = c.pivot;
				if (horizontal) {
					c.localPosition = new Vector3(at + p.x * cr.width, r.center.y + (p.y - 0.5f) * cr.height, 0f);
					at += cr.width;
				} else {
					c.localPosition = new Vector3(r.center.x + (p.x - 0.5f) * cr.width, at - (1f - p.y) * cr.height, 0f);
					at -= cr.height;
				}
			}
		}
	}

	// Both lay out after the frame's updates, as Unity's layout does before drawing.
	public class HorizontalLayoutGroup : LayoutGroup
	{
		void LateUpdate() { Stack(true); }
	}

	public class VerticalLayoutGroup : LayoutGroup
	{
		void LateUpdate() { Stack(false); }
	}

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
		public Vector2 spacing { get; set; }
		public int constraintCount { get; set; } = 2;
	}

	public class ScrollRect : UIBehaviour { }
}
