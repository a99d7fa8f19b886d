/*
 * Holds a single Dialogue reference, set by the constructor and publicly reassignable afterward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LordaVel;


namespace LordaVel {
	public class DialogueEndedEventData {
		public Dialogue dialogue;
		public DialogueEndedEventData(Dialogue dialogue) {
			this.dialogue = dialogue;
		}
	}
}
