// Stands in for Unity's RectTransform, RectTransformUtility, Canvas, CanvasGroup and RenderMode.
// Convention: every canvas is a screen-space overlay whose root covers the screen, so positions
// under a canvas are screen pixels.
namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

	public class RectTransform : Transform
	{
		Vector2 _anchorMin = new Vector2(0.5f, 0.5f);
		Vector2 _anchorMax = new Vector2(0.5f, 0.5f);
		Vector2 _sizeDelta = new Vector2(100f, 100f);
		Vector2 _pivot = new Vector2(0.5f, 0.5f);

		static Vector2 Mul(Vector2 a, Vector2 b) { return new Vector2(a.x * b.x, a.y * b.y); }

		// The point in the parent's rect that anchoredPosition is measured from: the pivot's
		// place inside the anchor rectangle.
		Vector2 AnchorReference()
		{
			var p = parent as RectTransform;
			if (p == null) {
				return Vector2.zero;
			}
			Rect r = p.rect;
			Vector2 a = _anchorMin + Mul(_anchorMax - _anchorMin, _pivot);
			return new Vector2(r.x + r.width * a.x, r.y + r.height * a.y);
		}

		// Changes the layout while anchoredPosition stays, as Unity does.
		void KeepPosition(System.Action change)
		{
			Vector2 a = anchoredPosition;
			change();
			anchoredPosition = a;
		}

		public Vector2 anchoredPosition {
			get { Vector3 l = localPosition; return new Vector2(l.x, l.y) - AnchorReference(); }
			set { Vector2 r = AnchorReference(); localPosition = new Vector3(value.x + r.x, value.y + r.y, localPosition.z); }
		}

		public Vector2 anchorMin { get { return _anchorMin; } set { KeepPosition(() => _anchorMin = value); } }
		public Vector2 anchorMax { get { return _anchorMax; } set { KeepPosition(() => _anchorMax = value); } }
		public Vector2 pivot { get { return _pivot; } set { KeepPosition(() => _pivot = value); } }

		// Children keep their anchored positions when this rect resizes.
		public Vector2 sizeDelta {
			get { return _sizeDelta; }
			set {
				var kept = new System.Collections.Generic.List<System.Tuple<RectTransform, Vector2>>();
				foreach (Transform child in this) {
					var rt = child as RectTransform;
					if (rt != null) {
						kept.Add(System.Tuple.Create(rt, rt.anchoredPosition));
					}
				}
				_sizeDelta = value;
				foreach (var k in kept) {
					k.Item1.anchoredPosition = k.Item2;
				}
			}
		}

		public Vector2 offsetMin {
			get { return anchoredPosition - Mul(_sizeDelta, _pivot); }
			set { Vector2 d = value - offsetMin; sizeDelta = _sizeDelta - d; anchoredPosition += Mul(d, Vector2.one - _pivot); }
		}

		public Vector2 offsetMax {
			get { return anchoredPosition + Mul(_sizeDelta, Vector2.one - _pivot); }
			set { Vector2 d = value - offsetMax; sizeDelta = _sizeDelta + d; anchoredPosition += Mul(d, _pivot); }
		}

		// Local rectangle around the pivot; stretched anchors add part of the parent's size. A
		// root overlay canvas is the size of the screen.
		public Rect rect {
			get {
				Vector2 size = _sizeDelta;
				var canvas = GetComponent<Canvas>();
				var p = parent as RectTransform;
				if (canvas != null && canvas.isRootCanvas) {
					size = new Vector2(Screen.width, Screen.height);
				} else if (p != null) {
					Rect pr = p.rect;
					size += Mul(new Vector2(pr.width, pr.height), _anchorMax - _anchorMin);
				}
				return new Rect(-_pivot.x * size.x, -_pivot.y * size.y, size.x, size.y);
			}
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
			fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
			fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
			fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
		}
	}

	public static class RectTransformUtility
	{
		// A screen point as a point in the world: itself for overlay canvases (no camera).
		static Vector3 ScreenToWorld(Vector2 screenPoint, Camera cam, float z)
		{
			if (cam == null) {
				return new Vector3(screenPoint.x, screenPoint.y, z);
			}
			Vector3 w = cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, z - cam.transform.position.z));
			return new Vector3(w.x, w.y, z);
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			Vector3 l = rect.InverseTransformPoint(ScreenToWorld(screenPoint, cam, rect.position.z));
			localPoint = new Vector2(l.x, l.y);
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
			return rect.rect.Contains(local);
		}

		// A world point on the screen: itself without a camera, as for overlay canvases.
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			if (cam == null) {
				return new Vector2(worldPoint.x, worldPoint.y);
			}
			Vector3 s = cam.WorldToScreenPoint(worldPoint);
			return new Vector2(s.x, s.y);
		}

		// No pixel-perfect canvases here: the point is returned as it is.
		public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas)
		{
			return point;
		}
	}

	[RequireComponent(typeof(RectTransform))]
	public class Canvas : Behaviour
	{
		public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
		public Camera worldCamera;
		public int sortingOrder;

		public bool isRootCanvas {
			get {
				for (var t = transform.parent; t != null; t = t.parent) {
					if (t.GetComponent<Canvas>() != null) {
						return false;
					}
				}
				return true;
			}
		}

		void OnEnable() { FitScreen(); }

		// A root canvas covers the screen with its pivot at the centre.
		internal void FitScreen()
		{
			var rt = transform as RectTransform;
			if (!isRootCanvas || rt == null) {
				return;
			}
			rt.pivot = new Vector2(0.5f, 0.5f);
			rt.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			rt.localScale = Vector3.one;
		}
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}
}
