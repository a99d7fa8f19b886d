/*
 * Switches the event listeners under this object's flow element on when a room named in
 * ActivatingRooms, or a close-up of one, is entered, and switches them off for any other room.
 */
using UnityEngine;

namespace LordaVel
{
	public class ActiveInRoom : MonoBehaviour
	{
		private FlowElement _flowElement;

		private FlowElement flowElement
		{
			get
			{
				if (_flowElement == null)
				{ _flowElement = GetComponent<FlowElement>(); }
				return _flowElement;
			}
		}

		public string[] ActivatingRooms;

		public void Awake()
		{
			Content.AnyRoomChangeEvent += HandleRoomChange;
		}

		public void OnDestroy()
		{
			Content.AnyRoomChangeEvent -= HandleRoomChange;
		}

		public void HandleRoomChange(ChangeRoomEventData evtData)
		{
			bool shouldActivate = false;

			foreach (string s in ActivatingRooms)
			{
				shouldActivate |= (string)evtData.RoomEntered == s || evtData.RoomEntered.CloseUpOf == s;
			}

			// GetComponentsInChildren also returns listeners on this object itself, but it skips
			// those on inactive children.
			EventListener[] listeners = flowElement.GetComponentsInChildren<EventListener>();

			foreach (EventListener l in listeners)
			{
				l.isActive = shouldActivate;
			}
		}
	}
}
