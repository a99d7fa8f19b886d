// Stands in for Unity's UnityEngine.EventSystems input modules (BaseInputModule, PointerInputModule, StandaloneInputModule).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class BaseInputModule : UIBehaviour
	{
		[System.NonSerialized]
		protected List<RaycastResult> m_RaycastResultCache = new List<RaycastResult>();

		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }

		public abstract void Process();

		protected static RaycastResult FindFirstRaycast(List<RaycastResult> candidates)
		{
			foreach (var c in candidates) {
				if (c.gameObject != null) {
					return c;
				}
			}
			return new RaycastResult();
		}

		// Sends exit to the objects the pointer left and enter to those it entered, each
		// object in the parent chains once; the chain shared by both is left alone.
		protected void HandlePointerExitAndEnter(PointerEventData data, GameObject newEnterTarget)
		{
			if (newEnterTarget == null || data.pointerEnter == null) {
				foreach (var go in data.hovered.ToArray()) {
					ExecuteEvents.Execute(go, data, ExecuteEvents.pointerExitHandler);
				}
				data.hovered.Clear();
				if (newEnterTarget == null) {
					data.pointerEnter = null;
					return;
				}
			}
			if (data.pointerEnter == newEnterTarget) {
				return;
			}
			var newChain = new List<Transform>();
			for (var t = newEnterTarget.transform; t != null; t = t.parent) {
				newChain.Add(t);
			}
			Transform common = null;
			if (data.pointerEnter != null) {
				for (var t = data.pointerEnter.transform; t != null; t = t.parent) {
					if (newChain.Contains(t)) {
						common = t;
						break;
					}
					ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
					data.hovered.Remove(t.gameObject);
				}
			}
			data.pointerEnter = newEnterTarget;
			foreach (var t in newChain) {
				if (t == common) {
					break;
				}
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
				data.hovered.Add(t.gameObject);
			}
		}
	}

	public abstract class PointerInputModule : BaseInputModule
	{
		public const int kMouseLeftId = -1;

		protected Dictionary<int, PointerEventData> m_PointerData = new Dictionary<int, PointerEventData>();

		protected bool GetPointerData(int id, out PointerEventData data, bool create)
		{
			if (!m_PointerData.TryGetValue(id, out data) && create) {
				data = new PointerEventData(eventSystem) { pointerId = id };
				m_PointerData.Add(id, data);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unity passes no target while the cursor is locked; this stub always uses the current
		/// raycast hit, and its ProcessDrag ignores the cursor lock too.
		/// </summary>
		protected virtual void ProcessMove(PointerEventData pointerEvent)
		{
			HandlePointerExitAndEnter(pointerEvent, pointerEvent.pointerCurrentRaycast.gameObject);
		}

		// Begins the drag once the pointer moved past the threshold, then sends drag each move;
		// a press on another object than the dragged one is released when the drag begins.
		protected virtual void ProcessDrag(PointerEventData pointerEvent)
		{
			if (!pointerEvent.IsPointerMoving() || pointerEvent.pointerDrag == null) {
				return;
			}
			if (!pointerEvent.dragging) {
				float threshold = eventSystem.pixelDragThreshold;
				if (!pointerEvent.useDragThreshold || (pointerEvent.pressPosition - pointerEvent.position).sqrMagnitude >= threshold * threshold) {
					ExecuteEvents.Execute(pointerEvent.pointerDrag, pointerEvent, ExecuteEvents.beginDragHandler);
					pointerEvent.dragging = true;
				}
			}
			if (pointerEvent.dragging) {
				if (pointerEvent.pointerPress != pointerEvent.pointerDrag) {
					ExecuteEvents.Execute(pointerEvent.pointerPress, pointerEvent, ExecuteEvents.pointerUpHandler);
					pointerEvent.eligibleForClick = false;
					pointerEvent.pointerPress = null;
					pointerEvent.rawPointerPress = null;
				}
				ExecuteEvents.Execute(pointerEvent.pointerDrag, pointerEvent, ExecuteEvents.dragHandler);
			}
		}

		// Press: pointer down up the hierarchy, remembers the drag handler. Release: pointer up,
		// click if released over the pressed handler, else drop; then end of the drag.
		internal void ProcessPress(PointerEventData pointerEvent, bool pressed, bool released, bool touch)
		{
			// Unlike Unity's press handling, this stub does not change the event system's
			// selection on a press and does not set clickCount or clickTime.
			var current = pointerEvent.pointerCurrentRaycast.gameObject;
			if (pressed) {
				pointerEvent.eligibleForClick = true;
				pointerEvent.delta = Vector2.zero;
				pointerEvent.dragging = false;
				pointerEvent.useDragThreshold = true;
				pointerEvent.pressPosition = pointerEvent.position;
				pointerEvent.pointerPressRaycast = pointerEvent.pointerCurrentRaycast;
				if (touch && pointerEvent.pointerEnter != current) {
					HandlePointerExitAndEnter(pointerEvent, current);
				}
				var pressHandler = ExecuteEvents.ExecuteHierarchy(current, pointerEvent, ExecuteEvents.pointerDownHandler);
				if (pressHandler == null) {
					pressHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(current);
				}
				pointerEvent.pointerPress = pressHandler;
				pointerEvent.rawPointerPress = current;
				pointerEvent.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(current);
				if (pointerEvent.pointerDrag != null) {
					ExecuteEvents.Execute(pointerEvent.pointerDrag, pointerEvent, ExecuteEvents.initializePotentialDrag);
				}
			}
			if (released) {
				ExecuteEvents.Execute(pointerEvent.pointerPress, pointerEvent, ExecuteEvents.pointerUpHandler);
				var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(current);
				if (pointerEvent.pointerPress != null && pointerEvent.pointerPress == clickHandler && pointerEvent.eligibleForClick) {
					ExecuteEvents.Execute(pointerEvent.pointerPress, pointerEvent, ExecuteEvents.pointerClickHandler);
				} else if (pointerEvent.pointerDrag != null && pointerEvent.dragging) {
					ExecuteEvents.ExecuteHierarchy(current, pointerEvent, ExecuteEvents.dropHandler);
				}
				pointerEvent.eligibleForClick = false;
				pointerEvent.pointerPress = null;
				pointerEvent.rawPointerPress = null;
				if (pointerEvent.pointerDrag != null && pointerEvent.dragging) {
					ExecuteEvents.Execute(pointerEvent.pointerDrag, pointerEvent, ExecuteEvents.endDragHandler);
				}
				pointerEvent.dragging = false;
				pointerEvent.pointerDrag = null;
				if (touch) {
					// A lifted finger leaves everything it hovered.
					HandlePointerExitAndEnter(pointerEvent, null);
				} else if (current != pointerEvent.pointerEnter) {
					HandlePointerExitAndEnter(pointerEvent, null);
					HandlePointerExitAndEnter(pointerEvent, current);
				}
			}
		}
	}

	// Drives the pointer from the mouse's left button (Input.mousePosition, GetMouseButton*(0)).
	public class StandaloneInputModule : PointerInputModule
	{
		/// <summary>
		/// Unlike Unity's StandaloneInputModule, this stub reads only the left mouse button, with
		/// no right or middle button, touches, scroll or submit, cancel and move navigation, and it
		/// does not skip frames when the application lacks focus.
		/// </summary>
		public override void Process()
		{
			PointerEventData data;
			bool created = GetPointerData(kMouseLeftId, out data, true);
			data.Reset();
			Vector2 pos = Input.mousePosition;
			data.delta = created ? Vector2.zero : pos - data.position;
			data.position = pos;
			data.button = PointerEventData.InputButton.Left;
			eventSystem.RaycastAll(data, m_RaycastResultCache);
			data.pointerCurrentRaycast = FindFirstRaycast(m_RaycastResultCache);
			m_RaycastResultCache.Clear();

			ProcessPress(data, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0), false);
			ProcessMove(data);
			ProcessDrag(data);
		}

		protected void ProcessTouchPress(PointerEventData pointerEvent, bool pressed, bool released)
		{
			ProcessPress(pointerEvent, pressed, released, true);
		}
	}
}
