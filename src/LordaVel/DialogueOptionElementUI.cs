using UnityEngine;
using UnityEngine.UI;

namespace LordaVel {
	/// <summary>
	/// The GUI element for dialogue options.
	/// </summary>
	public class DialogueOptionElementUI : MonoBehaviour {
		/// <summary>
		/// The type of UI Element.
		/// </summary>
		public UIType interfaceType = UIType.Dialogue;
		public enum UIType {
			Dialogue,
			Mobile
		}

		/// <summary>
		/// The display text of this Dialogue Option.
		/// </summary>
		Text _displayText;
		/// <summary>
		/// The display text of this Dialogue Option.
		/// </summary>
		Text displayText {
			get {
				if (_displayText == null) {
					_displayText = GetComponentInChildren<Text>();
				}
				return _displayText;
			}
		}

		/// <summary>
		/// The button component of this Dialogue Optrion, used for clicking the option.
		/// </summary>
		Button _button;
		/// <summary>
		/// Gets the button Component connected to this Dialogue Option element.
		/// </summary>
		/// <value>The button.</value>
		Button button {
			get {
				if (_button == null) {
					_button = GetComponent<Button>();
				}
				return _button;
			}
		}

		/// <summary>
		/// The line assigned to this Dialogue Option.
		/// </summary>
		DialogueLine _dialogueLine;
		/// <summary>
		/// Gets or sets the dialogue line of this DialogueOption element.
		/// </summary>
		/// <value>The dialogue line.</value>
		public DialogueLine dialogueLine {
			get {
				return _dialogueLine;
			}
			set {
				_dialogueLine = value;
				// Setting the line updates the label at once; a null value throws here.
				displayText.text = _dialogueLine.line.text;
			}
		}

		/// <summary>
		/// Starts this instance.
		/// </summary>
		void Start() {
			// Only the UI reference matching interfaceType is used, so the other field may stay
			// unassigned.
			if (interfaceType == UIType.Dialogue) {
				button.onClick.AddListener(() => {
					// The line is read when the click happens, so setting dialogueLine after Start
					// changes what plays.
					dialogueUI.Play(dialogueLine);
				});
			} else if (interfaceType == UIType.Mobile) {
				button.onClick.AddListener(() => {
					mobileUI.Play(dialogueLine);
				});
			}
		}

		public DialogueUI dialogueUI;
		public MobileUI mobileUI;
	}
}
