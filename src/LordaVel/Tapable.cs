/*
 * Turns an EventSystem click on this object into a tap at the derived world point, raising this
 * object's Tap event first, then the static AnyTap.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel
{
	public class Tapable : MonoBehaviour , IPointerClickHandler
	{
		public static event TapEvent AnyTap;

		public event TapEvent Tap;

		protected virtual void OnTap( Vector3 position )
		{
			TapEvent e = Tap;
			if( e != null )
			{
				e( this, position );
			}
			e = AnyTap;
			if( e != null )
			{
				e( this, position );
			}
		}

		public void OnPointerClick( PointerEventData evtData )
		{
			OnTap( ScreenUtil.WorldPositionFromPointerEvent( evtData ) );
		}

	}
}
