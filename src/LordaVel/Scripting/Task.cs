/*
 * Base class for script tasks, stored as ScriptableObjects. Run calls DoAction immediately. If
 * needsWaiting is true, Run then starts WaitForFinish as a coroutine on context; otherwise it
 * reports success to done at once. By default a task is instant, lasts zero seconds and needs no
 * waiting. Binary - builds a Sequence and binary + builds a Parallel; the unary forms wrap a
 * single task.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting {

		[System.Serializable]
		public abstract class Task:ScriptableObject {
				public virtual TaskDurationType timingType { get { return TaskDurationType.Instant; } }
				public virtual float duration { get { return 0; } }
				public virtual string description { get { return "example"; } }

				public virtual void Run (MonoBehaviour context, TaskDoneCallback done)
				{
						DoAction ();
						if (needsWaiting) {
								// The coroutine runs on context, so it stops if that MonoBehaviour
								// is disabled or destroyed.
								context.StartCoroutine (WaitForFinish (context, done));
						} else if (done != null) {
								done (true, this);
						}
				}

				public virtual void DoAction ()
				{

				}

				public virtual bool needsWaiting { get { return false; } }

				public virtual IEnumerator WaitForFinish ( MonoBehaviour context,TaskDoneCallback done)
				{
						// The default wait lasts one frame and then reports success.
						yield return null;
    			if (done != null) { done (true, this); }
				}

				public static Sequence operator - (Task a,Task b)
				{
						return Sequence.Do (a, b);
				}

				public static Sequence operator - (Task a)
				{
						return Sequence.Do (a);
				}

				public static Parallel operator + (Task a,Task b)
				{
						return Parallel.Do (a, b);
				}

				public static Parallel operator + (Task a)
				{
						return Parallel.Do (a);
				}
		}
}
