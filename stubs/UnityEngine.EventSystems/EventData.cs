// Stands in for Unity's UnityEngine.EventSystems event data (BaseEventData, PointerEventData, RaycastResult).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class AbstractEventData
	{
		// Unity clears only its "used" flag here; nothing else reads it.
		public virtual void Reset() { }
	}

	/// <summary>
	/// Unlike Unity's BaseEventData, this one has no selectedObject or currentInputModule.
	/// </summary>
	public class BaseEventData : AbstractEventData
	{
		public BaseEventData(EventSystem eventSystem) { this.eventSystem = eventSystem; }

		public EventSystem eventSystem { get; private set; }
	}

	/// <summary>
	/// Unlike Unity's PointerEventData, this one has no clickCount, clickTime, scrollDelta or
	/// enterEventCamera.
	/// </summary>
	public class PointerEventData : BaseEventData
	{
		public enum InputButton { Left = 0, Right = 1, Middle = 2 }

		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
			eligibleForClick = false;
			pointerId = -1;
			useDragThreshold = true;
		}

		public int pointerId { get; set; }
		public InputButton button { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerPress { get; set; }
		public GameObject rawPointerPress { get; set; }
		public GameObject pointerDrag { get; set; }
		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public List<GameObject> hovered = new List<GameObject>();
		public bool eligibleForClick { get; set; }
		public bool useDragThreshold { get; set; }
		public bool dragging { get; set; }

		public Camera pressEventCamera { get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; } }

		public bool IsPointerMoving() { return delta.sqrMagnitude > 0f; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject;
		public BaseRaycaster module;
		public float distance;
		public float index;
		public int depth;
		public int sortingLayer;
		public int sortingOrder;
		public Vector3 worldPosition;
		public Vector2 screenPosition;

		public bool isValid { get { return module != null && gameObject != null; } }
	}
}
