// Stands in for Unity's UnityEngine.UI.GraphicRaycaster.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	// Hits the raycast-target graphics of its canvas whose rectangle holds the pointer; graphics
	// drawn later (further down the hierarchy) come first.
	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : BaseRaycaster
	{
		Canvas canvas { get { return GetComponent<Canvas>(); } }

		public override Camera eventCamera {
			get { return canvas == null || canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera; }
		}

		/// <summary>
		/// Unity uses the canvas sorting order only for screen space overlay canvases and
		/// int.MinValue otherwise; this stub uses it for every render mode.
		/// </summary>
		public override int sortOrderPriority { get { return canvas == null ? int.MinValue : canvas.sortingOrder; } }

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			var c = canvas;
			if (c == null || !c.enabled) {
				return;
			}
			c.FitScreen();
			var cam = eventCamera;
			var hits = new List<RaycastResult>();
			int depth = 0;
			foreach (var g in c.GetComponentsInChildren<Graphic>()) {
				depth++;
				if (!g.raycastTarget || !g.IsActive() || g.canvas != c) {
					continue;
				}
				if (RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam) && g.Raycast(eventData.position, cam)) {
					hits.Add(new RaycastResult {
						gameObject = g.gameObject,
						module = this,
						depth = depth,
						sortingOrder = c.sortingOrder,
						worldPosition = new Vector3(eventData.position.x, eventData.position.y, 0f),
						screenPosition = eventData.position
					});
				}
			}
			hits.Sort((a, b) => b.depth.CompareTo(a.depth));
			foreach (var h in hits) {
				var r = h;
				r.index = resultAppendList.Count;
				resultAppendList.Add(r);
			}
		}
	}
}
