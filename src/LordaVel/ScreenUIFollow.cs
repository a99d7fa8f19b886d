using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// Keeps its IUIFollowElement child on screen next to this object, the target (e.g. a point
	/// above a speaker's head), and turns the element's arrow toward the target.
	/// </summary>
	public class ScreenUIFollow : MonoBehaviour
	{
		[Tooltip("Space in world units between the target and the element.")]
		public float distance = 0.2f;

		private IUIFollowElement _element;
		private IUIFollowElement element
		{
			get
			{
				if (_element == null)
				{
					_element = GetComponentInChildren<IUIFollowElement>(true);
				}
				return _element;
			}
		}

		void LateUpdate()
		{
			// Target and camera move, so a shown element is placed again every frame.
			if (element != null && element.gameObject.activeInHierarchy)
			{
				DefinePosition();
			}
		}

		/// <summary>
		/// Puts the element above the target, or below it when the top of the view would cut it,
		/// centred over the target as far as the sides of the view allow.
		/// </summary>
		public void DefinePosition()
		{
			Camera cam = Content.Instance.MainCamera.cam;
			RectTransform rt = element.gameObject.GetComponent<RectTransform>();
			Vector2 scale = rt.lossyScale;
			Vector2 size = new Vector2(Mathf.Abs(rt.rect.width * scale.x), Mathf.Abs(rt.rect.height * scale.y));
			Vector3 min = cam.ViewportToWorldPoint(Vector3.zero);
			Vector3 max = cam.ViewportToWorldPoint(Vector3.one);
			Vector3 target = transform.position;

			bool above = target.y + distance + size.y <= max.y;
			float y = above ? target.y + distance + size.y / 2 : target.y - distance - size.y / 2;
			float x = Mathf.Clamp(target.x, min.x + size.x / 2, max.x - size.x / 2);

			// The element's centre is at (x, y); its position is its pivot.
			float pivotX = (rt.pivot.x - 0.5f) * rt.rect.width * scale.x;
			float pivotY = (rt.pivot.y - 0.5f) * rt.rect.height * scale.y;
			rt.position = new Vector3(x + pivotX, y + pivotY, rt.position.z);

			// The arrow points from the element to the target: down when the element is above.
			float shift = x - target.x;
			if (shift > size.x / 4)
			{
				element.CurrentArrowDirection = above ? UIFollowElementArrowDirection.DownLeft : UIFollowElementArrowDirection.UpLeft;
			}
			else if (shift < -size.x / 4)
			{
				element.CurrentArrowDirection = above ? UIFollowElementArrowDirection.DownRight : UIFollowElementArrowDirection.UpRight;
			}
			else
			{
				element.CurrentArrowDirection = above ? UIFollowElementArrowDirection.Down : UIFollowElementArrowDirection.Up;
			}
		}
	}
}
