/*
 * On a click, turns the pointer into a world position and shows click feedback if a click object
 * is set. It then passes that position plus offset to MovementArea, along with this object's
 * navigation supplier.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
// will navigate if the click happens on navigation area
public class TriggerNavigationAreaClick : MonoBehaviour, IPointerClickHandler {
	private INavigationSupplier _navigationSupplier;
	private INavigationSupplier navigationSupplier { get {
		// Equals(null) also catches a destroyed Unity component held through the interface, which
		// the plain null check misses.
		if(_navigationSupplier == null || _navigationSupplier.Equals(null)) {
			_navigationSupplier = gameObject.GetComponent<INavigationSupplier>();
		}
		return _navigationSupplier;
	} }
	// click offset for doll mode
	public Vector3 offset;

	public void OnPointerClick (PointerEventData eventData)
	{
		Vector3 pos = ScreenUtil.WorldPositionFromPointerEvent(eventData);
		if(Content.Instance.click != null) {
			Content.Instance.click.SpawnFeedback(pos);
		}
		MovementArea.TriggerAreaClick(new AreaClickEventData() {
			position = pos + offset,
			mesh = navigationSupplier
		});
	}
}
}
