/*
 * A task that waits secs seconds and then reports success. Its timing is Fixed with duration secs,
 * so a Sequence that contains it reports Fixed. Seconds(s) builds a configured instance.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting {

		[System.Serializable]
		public class Wait:Task {
				/// <summary>
				/// The range limits only the inspector; Seconds accepts any value.
				/// </summary>
				[RangeAttribute(0,60)]
				[TooltipAttribute("Numer of seconds to wait.")]
				public float secs=1;

				public override  TaskDurationType timingType { get { return TaskDurationType.Fixed; } }

				public override float duration { get { return secs; } }

				public override string description { get { return "wait: " + secs + " s."; } }

				public override bool needsWaiting { get { return true; } }

				public override IEnumerator WaitForFinish (MonoBehaviour context,TaskDoneCallback done)
				{

						// WaitForSeconds uses scaled time, so the wait stretches or pauses with
						// Time.timeScale.
						yield return new WaitForSeconds (secs);
						if (done != null) {
								done (true, this);
						}
				}

				public static Wait Seconds (float s)
				{
						Wait w = ScriptableObject.CreateInstance <Wait> ();
			
						w.secs = s;
						return w;
				}
		}
}
