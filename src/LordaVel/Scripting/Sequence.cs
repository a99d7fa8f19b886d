/*
 * A composite task that runs its child tasks one after another. Start and Do create new instances,
 * while the - operators append to the left operand in place and return it, so a - b - c builds up
 * one sequence. WaitForFinish calls each child's DoAction and, for children that need waiting,
 * runs their WaitForFinish as a nested coroutine before moving on, stopping early on a reported
 * failure.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting {

		[System.Serializable]
		public class Sequence:CompositeTask {

				public static Sequence Start {
						get {
								return ScriptableObject.CreateInstance <Sequence> ();
						}
				}
				public static Sequence Do (params Task [] actions)
				{
						Sequence seq=ScriptableObject.CreateInstance <Sequence> ();
						seq.tasks.AddRange (actions);
						return seq;
				}

				public static Sequence operator - (Sequence a,Task b)
				{
						a.tasks.Add (b);
						return a;
				}
				/// <summary>
				/// Copies b's task references into a; b itself keeps its list unchanged.
				/// </summary>
				public static Sequence operator - (Sequence a,Sequence b)
				{
						a.tasks.AddRange(b.tasks);
						return a;
				}

				public override TaskDurationType timingType { 
						get {
								// Example: children that are Instant, Fixed and Instant give
								// Fixed. Any Undefined child returns Undefined at once.
								bool isFixed=false;		
								foreach (Task t in tasks) {
										if (t.timingType == TaskDurationType.Undefined) {
												return TaskDurationType.Undefined;
										}
										else if (t.timingType == TaskDurationType.Fixed) {
												isFixed=true;
										}
										//else instant has no impact
								}
								return isFixed?TaskDurationType.Fixed:TaskDurationType.Instant;
						}
				}

				public override string description {
						get {
								return "sequence";
						}
				}

				public override bool needsWaiting {
						get {
								// Always true, so Task.Run always drives a sequence through
								// WaitForFinish as a coroutine, even when every child is instant.
								return true;
						}
				}

				public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
				{
						foreach (Task t in tasks) {
								t.DoAction ();

								if (t.needsWaiting) {
										bool success=true;
										// Yielding the child's enumerator makes Unity run it to
										// completion before the loop continues.
										yield return t.WaitForFinish (context, (bool s,Task n) => {
												success=s;
										});
										// On a failed child the rest are skipped and the sequence
										// is reported. With a null callback a failure goes
										// unnoticed and the loop carries on.
										if (!success && done!=null) {

												done (false, this);
												yield break;
										}
								}
						}
						if (done != null) {
								// Success is reported only after every child has run.
								done (true, this);
						}
				}		
		}
}
