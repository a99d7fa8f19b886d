/*
 * Keeps a set of interface elements mutually exclusive: when one reports becoming visible, every
 * other one is hidden. A second set of elements is hidden whenever a movement area or click
 * feedback is clicked. The static stopMovement flag follows the visibility of elements that ask to
 * block movement before hiding.
 */
using UnityEngine;

namespace LordaVel{
	public class ExclusiveVisibility : MonoBehaviour {

		public GameObject[] ExcludingInterfaces;
		public GameObject[] DisableOnWalk;

		private IInterfaceElement[] Interfaces;
		private IInterfaceElement[] Disable;

		private bool CurrentlyEnforcing;

		public static bool stopMovement = false;

		private void Awake(){
			Interfaces = new IInterfaceElement[ExcludingInterfaces.Length];
			Disable = new IInterfaceElement[DisableOnWalk.Length];
			for (int i = 0; i != ExcludingInterfaces.Length; i++) {
				Interfaces [i] = ExcludingInterfaces [i].GetComponent<IInterfaceElement> ();
				// Removing before adding avoids a double subscription to the same element.
				Interfaces [i].VisibilityChange -= EnforceVisiblity;
				Interfaces [i].VisibilityChange += EnforceVisiblity;
			}

			for (int i = 0; i != DisableOnWalk.Length; i++) {
				Disable [i] = DisableOnWalk [i].GetComponent<IInterfaceElement> ();
				MovementArea.AnyAreaClick -= Disable [i].HideOnMovement;
				MovementArea.AnyAreaClick += Disable [i].HideOnMovement; 
				ClickFeedback.AnyFeedbackClick -= Disable [i].HideOnMovement;
				ClickFeedback.AnyFeedbackClick += Disable [i].HideOnMovement; 
			}
		}

		private void OnDestroy(){
			for (int i = 0; i != Disable.Length; i++) {
				MovementArea.AnyAreaClick -= Disable [i].HideOnMovement;
				ClickFeedback.AnyFeedbackClick -= Disable [i].HideOnMovement;
			}
		}

		public void EnforceVisiblity(IInterfaceElement ie,bool visibilityState){
			// Hiding the others raises their VisibilityChange events, which re-enter this method;
			// the flag stops that recursion.
			if (CurrentlyEnforcing)
				return;
			CurrentlyEnforcing = true;

			if (ie.preventMovementBeforeHiding) {
				stopMovement = ie.visible;
			}
			for (int i = 0; i != Interfaces.Length; i++) {
				IInterfaceElement currentIE = Interfaces [i];
				if (currentIE != ie) {
					if (visibilityState) {
						currentIE.Hide (false);
					}
				}
			}
			CurrentlyEnforcing = false;
		}
	}

}
