// Stands in for Unity's UnityEngine.EventSystems raycasters (BaseRaycaster, Physics2DRaycaster).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class BaseRaycaster : UIBehaviour
	{
		internal static readonly List<BaseRaycaster> all = new List<BaseRaycaster>();

		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
		public abstract Camera eventCamera { get; }
		public virtual int sortOrderPriority { get { return int.MinValue; } }

		protected override void OnEnable() { all.Add(this); }
		protected override void OnDisable() { all.Remove(this); }
	}

	// Hits the 2D colliders under the pointer's screen point as seen by the camera.
	public class Physics2DRaycaster : BaseRaycaster
	{
		public LayerMask eventMask = -1;

		Camera _camera;

		public override Camera eventCamera {
			get {
				if (_camera == null) {
					_camera = GetComponent<Camera>();
				}
				return _camera != null ? _camera : Camera.main;
			}
		}

		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			var cam = eventCamera;
			if (cam == null) {
				return;
			}
			// Unity casts a ray through the pointer; this stub tests only the world point at depth
			// 0 from the camera, which fits an orthographic camera.
			Vector3 point = cam.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, 0f));
			var hits = Physics2D.OverlapPointAll(point, cam.cullingMask & eventMask);
			foreach (var col in hits) {
				var renderer = col.GetComponent<Renderer>();
				resultAppendList.Add(new RaycastResult {
					gameObject = col.gameObject,
					module = this,
					distance = col.transform.position.z - cam.transform.position.z,
					worldPosition = new Vector3(point.x, point.y, 0f),
					screenPosition = eventData.position,
					index = resultAppendList.Count,
					sortingOrder = renderer != null ? renderer.sortingOrder : 0
				});
			}
		}
	}
}
