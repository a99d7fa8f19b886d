// Stands in for Unity's UnityEngine.UI graphics (Graphic, MaskableGraphic, Image, Text).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;

		public RectTransform rectTransform { get { return transform as RectTransform; } }

		// The nearest enabled canvas on this object or a parent.
		public Canvas canvas {
			get {
				for (var t = transform; t != null; t = t.parent) {
					var c = t.GetComponent<Canvas>();
					if (c != null && c.enabled) {
						return c;
					}
				}
				return null;
			}
		}

		// False when a canvas group on the way up blocks raycasts; a group that ignores its
		// parents ends the search.
		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			for (var t = transform; t != null; t = t.parent) {
				var g = t.GetComponent<CanvasGroup>();
				if (g != null && g.enabled) {
					if (!g.blocksRaycasts) {
						return false;
					}
					if (g.ignoreParentGroups) {
						return true;
					}
				}
			}
			return true;
		}
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}
}
