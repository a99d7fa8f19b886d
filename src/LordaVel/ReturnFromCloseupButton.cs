/*
 * Shows and enables a leave-close-up button only while the current room is a close-up, and hides
 * it across room changes. The button and interface element are looked up among this object's
 * children on first use. A click calls LeaveCloseUp unless a room change is under way.
 */
using UnityEngine;
using UnityEngine.UI;


namespace LordaVel
{
		public class ReturnFromCloseupButton : MonoBehaviour
		{
				IInterfaceElement _interfaceElement;
				Button _button;

				IInterfaceElement interfaceElement {
						get {
								if (_interfaceElement == null) {
										_interfaceElement = GetComponentInChildren<IInterfaceElement> ();
								}

								return _interfaceElement;
						}
				}

				Button button {
						get {
								if (_button == null) {
										_button = GetComponentInChildren<Button> ();
								}
								return _button;
						}
				}

				void Awake ()
				{
						button.onClick.AddListener (() => {
				if(Content.inRoomChange)
					return;
				
				Content.Instance.LeaveCloseUp();
				if(interfaceElement != null) {
					interfaceElement.visible = false;
					}
				});

				// Removing before adding keeps CheckVisibility registered only once on the static
				// event, even if Awake runs again.
				Content.AnyRoomChangeEvent -= CheckVisibility;
				Content.AnyRoomChangeEvent += CheckVisibility;
		}

		void OnDestroy () {
			Content.AnyRoomChangeEvent -= CheckVisibility;
		}
		
		void OnEnable ()
		{
			if (Content.Instance != null && Content.Instance.CurrentRoom != null) {
				if(interfaceElement != null) {
					interfaceElement.visible = Content.Instance.CurrentRoom.IsCloseUp;
				}
				button.interactable = Content.Instance.CurrentRoom.IsCloseUp;
			}
			else {
				if(interfaceElement != null) {
					interfaceElement.visible = true;
				}
				button.interactable = true;
			}
		}
		
		public void CheckVisibility (ChangeRoomEventData data)
		{
			// Other event types leave the button as it is, so it stays hidden from BeforeChange
			// until AfterFadeIn.
			if (data.type == ChangeRoomEventType.BeforeChange) {
				if(interfaceElement != null) {
					interfaceElement.visible = false;
				}
				button.interactable = false;
			}
			else if (data.type == ChangeRoomEventType.AfterFadeIn) {
				if(interfaceElement != null) {
					interfaceElement.visible = data.RoomEnteredIsCloseup;
				}
				button.interactable = data.RoomEnteredIsCloseup;
			}
		}

		}
}
