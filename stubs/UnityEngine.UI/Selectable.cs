// Stands in for Unity's UnityEngine.UI controls (Selectable, Button, Toggle, Slider, InputField).
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	// As in Unity, a control takes the press itself, so a click on it never reaches a handler
	// further up its parents.
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
	{
		public bool interactable { get; set; } = true;

		/// <summary>
		/// Unity's Selectable selects itself and shows its pressed state on a left press; in this
		/// stub both methods do nothing.
		/// </summary>
		public virtual void OnPointerDown(PointerEventData eventData) { }
		public virtual void OnPointerUp(PointerEventData eventData) { }

		// Interactable unless a canvas group up the hierarchy says otherwise.
		public virtual bool IsInteractable()
		{
			if (!interactable) {
				return false;
			}
			for (var t = transform; t != null; t = t.parent) {
				var g = t.GetComponent<CanvasGroup>();
				if (g != null && g.enabled) {
					if (!g.interactable) {
						return false;
					}
					if (g.ignoreParentGroups) {
						break;
					}
				}
			}
			return true;
		}

		protected bool Usable(PointerEventData eventData)
		{
			return eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable();
		}
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (Usable(eventData)) {
				onClick.Invoke();
			}
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }

		public ToggleEvent onValueChanged = new ToggleEvent();

		bool _isOn;

		public bool isOn {
			get { return _isOn; }
			set {
				if (_isOn != value) {
					_isOn = value;
					onValueChanged.Invoke(value);
				}
			}
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (Usable(eventData)) {
				isOn = !isOn;
			}
		}
	}

	// A left-to-right slider; pressing or dragging sets the value from the pointer's place
	// along its rectangle.
	public class Slider : Selectable, IPointerDownHandler, IDragHandler, IInitializePotentialDragHandler
	{
		public class SliderEvent : UnityEvent<float> { }

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();

		float _minValue, _maxValue = 1f, _value;
		bool _wholeNumbers;

		public float minValue { get { return _minValue; } set { _minValue = value; Set(_value); } }
		public float maxValue { get { return _maxValue; } set { _maxValue = value; Set(_value); } }
		public bool wholeNumbers { get { return _wholeNumbers; } set { _wholeNumbers = value; Set(_value); } }

		public float value { get { return _value; } set { Set(value); } }

		public float normalizedValue {
			get { return _maxValue == _minValue ? 0f : (_value - _minValue) / (_maxValue - _minValue); }
			set { Set(Mathf.Lerp(_minValue, _maxValue, value)); }
		}

		void Set(float v)
		{
			v = Mathf.Clamp(v, _minValue, _maxValue);
			if (_wholeNumbers) {
				v = Mathf.Round(v);
			}
			if (v != _value) {
				_value = v;
				onValueChanged.Invoke(v);
			}
		}

		/// <summary>
		/// Unity measures along the fill or handle container and, for a press on the handle, keeps
		/// the pointer's offset from it; this stub maps the pointer along its own rect, so the
		/// value jumps to the pointer.
		/// </summary>
		void SetFromPointer(PointerEventData eventData)
		{
			var rt = transform as RectTransform;
			Vector2 local;
			if (rt != null && RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out local)) {
				Rect r = rt.rect;
				normalizedValue = r.width > 0f ? Mathf.Clamp01((local.x - r.x) / r.width) : 0f;
			}
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (Usable(eventData)) {
				SetFromPointer(eventData);
			}
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (Usable(eventData)) {
				SetFromPointer(eventData);
			}
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			eventData.useDragThreshold = false;
		}
	}

	// Typing is not simulated: the text is only set by code.
	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}
}
