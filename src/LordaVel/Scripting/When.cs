/*
 * A task that waits until the screen fader is in every listed state. fadedIn and fadedOut append a
 * state and return this, so When.Is.fadedIn builds a configured task. WaitForFinish checks once
 * per frame. With an empty list it finishes without yielding, and with both states listed it
 * finishes only when both fader flags are true at the same moment.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace LordaVel.Scripting {

		[System.Serializable]
		public class When:Task {
				public enum WaitForState {
						FadedIn=0,
						FadedOut=1,
				}

				[SerializeField]
				[TooltipAttribute("List of states that should be awaited.")]
				public List<WaitForState> statesToAwait=new List<WaitForState>();

				public When fadedIn  {
						get {statesToAwait.Add(WaitForState.FadedIn); return this;}
				}

				public When fadedOut  {
						get {statesToAwait.Add(WaitForState.FadedOut); return this;}
				}

				public override bool needsWaiting {
						get {
								return true;
						}
				}

				public override TaskDurationType timingType { get { return TaskDurationType .Undefined; } }

				public override IEnumerator WaitForFinish (MonoBehaviour context,TaskDoneCallback done)
				{
						bool stillWaiting=false;
						do {	
								stillWaiting=false;
								foreach (WaitForState s in statesToAwait) {
										if (s == WaitForState.FadedIn) {
												// The OR accumulates, so any one unmet state keeps
												// the loop waiting for another frame.
												stillWaiting |= !ScreenFader.isFadedIn;
										} else if (s == WaitForState.FadedOut) {
												stillWaiting |= !ScreenFader.isFadedOut;
										}
								}
								if (stillWaiting) {
										yield return null;
								}
						} while(stillWaiting);

						if (done != null)
								done (true, this);
				}

				public static When Is {
						get {
								return ScriptableObject.CreateInstance <When > ();
						}
				}

				/// <summary>
				/// A shortcut that creates a new WaitForEndOfDialogue.
				/// </summary>
				public static WaitForEndOfDialogue EndOfDialogue {
						get {
								return ScriptableObject.CreateInstance <WaitForEndOfDialogue> ();
						}
				}
		}
}
