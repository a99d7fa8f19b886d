/*
 * A task that holds a script until the running dialogue ends. DoAction subscribes to
 * DialogueUI.DialogueEnded and sets isWaiting only when a dialogue is running; otherwise
 * WaitForFinish completes without yielding. The handler clears the flag and unsubscribes.
 */
using UnityEngine;
using System.Collections;


namespace LordaVel.Scripting {

		public class WaitForEndOfDialogue:Task {
				private bool isWaiting;

				public override string description {
						get {
								return "Wait For End Of Dialogue";
						}
				}
	
				public override  TaskDurationType timingType { get { return TaskDurationType.Undefined; } }

				public override bool needsWaiting { get { return true; } }

				public override void DoAction ()
				{
						if (DialogueUI.IsRunning) {		

								// Removing the handler before adding it keeps a single
								// subscription when DoAction runs more than once.
								DialogueUI.DialogueEnded -= _HandleEndOfDialogue;
								DialogueUI.DialogueEnded += _HandleEndOfDialogue;
								isWaiting = true;
						} else {
								isWaiting = false;
						}
				}

				public void _HandleEndOfDialogue(DialogueEndedEventData evtData)
				{
						isWaiting = false;
						DialogueUI.DialogueEnded -= _HandleEndOfDialogue;
				}

				public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
				{
						while (isWaiting) {
								yield return null;
						}
						if (done != null)
								done (true, this);
				}
		}
}
