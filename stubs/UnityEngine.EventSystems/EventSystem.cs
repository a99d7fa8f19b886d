// Stands in for Unity's UnityEngine.EventSystems.EventSystem.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> systems = new List<EventSystem>();

		public static EventSystem current { get { return systems.Count > 0 ? systems[0] : null; } }

		public int pixelDragThreshold = 10;

		protected override void OnEnable() { systems.Add(this); }
		protected override void OnDisable() { systems.Remove(this); }

		// Only the current event system runs its input module, once a frame.
		protected virtual void Update()
		{
			if (current != this) {
				return;
			}
			var module = GetComponent<BaseInputModule>();
			if (module != null && module.IsActive()) {
				module.Process();
			}
		}

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			foreach (var raycaster in BaseRaycaster.all.ToArray()) {
				if (raycaster.IsActive()) {
					raycaster.Raycast(eventData, raycastResults);
				}
			}
			raycastResults.Sort(Compare);
		}

		// Front-most first: higher camera depth, then the module's sort priorities (overlay UI
		// before the world), then sorting layer/order, depth inside a canvas, and nearer first.
		static int Compare(RaycastResult a, RaycastResult b)
		{
			if (a.module != b.module) {
				Camera ca = a.module.eventCamera, cb = b.module.eventCamera;
				if (ca != null && cb != null && ca.depth != cb.depth) {
					return cb.depth.CompareTo(ca.depth);
				}
				if (a.module.sortOrderPriority != b.module.sortOrderPriority) {
					return b.module.sortOrderPriority.CompareTo(a.module.sortOrderPriority);
				}
			}
			if (a.sortingLayer != b.sortingLayer) {
				return b.sortingLayer.CompareTo(a.sortingLayer);
			}
			if (a.sortingOrder != b.sortingOrder) {
				return b.sortingOrder.CompareTo(a.sortingOrder);
			}
			if (a.depth != b.depth && a.module == b.module) {
				return b.depth.CompareTo(a.depth);
			}
			if (a.distance != b.distance) {
				return a.distance.CompareTo(b.distance);
			}
			return a.index.CompareTo(b.index);
		}
	}
}
