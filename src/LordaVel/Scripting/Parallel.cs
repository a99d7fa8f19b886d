/*
 * Runs several tasks as one. DoAction fires every child's DoAction back to back in list order, and
 * WaitForFinish waits on all children that need waiting at the same time. Each waiting child runs
 * as its own coroutine on the supplied context and is tracked in a dictionary until its callback
 * removes it. The first failure stops the others and reports false; otherwise success is reported
 * once all have finished.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting
{
    [System.Serializable]
    public class Parallel : CompositeTask
    {
        public Parallel()
        {
        }

        public override string description {
            get {
                return "parallel";
            }
        }

        public override void DoAction ()
        {
            foreach (Task t in tasks) {
                t.DoAction ();
            }
        }

        /// <summary>
        /// True if any child needs waiting; an empty list gives false.
        /// </summary>
        public override bool needsWaiting {
            get {
                return !tasks.TrueForAll ((t) => !t.needsWaiting);
            }
        }

        public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
        {
            Dictionary<Task, IEnumerator> runningTasks = new Dictionary<Task, IEnumerator> ();
            bool anyTaksFailed = false;
            foreach (Task t in tasks) {
                if (t.needsWaiting) {
                    // The callback removes by the task it is handed, which each child passes as
                    // itself.
                    var task = t.WaitForFinish (context, (s, n) => {
                        if (!s) {
                            anyTaksFailed = true;
                        }
                        runningTasks.Remove(n);
                    });
                    // Added before StartCoroutine, since Unity runs the coroutine up to its first
                    // yield inside that call; a child that finished without yielding would
                    // otherwise remove its entry before it existed, and the loop below would never
                    // end.
                    runningTasks.Add (t, task);
                    context.StartCoroutine (task);
                }
            }

            while (runningTasks.Count > 0 && !anyTaksFailed) {
                yield return null;
            }

            if (anyTaksFailed) {
                foreach (var runningT in runningTasks.Values) {
                    context.StopCoroutine (runningT);   
                }
                if (done != null) {
                    done (false, this);
                }
            } else if (done != null) {
                done (true, this);   
            }
        }

        public static Parallel Start {
            get {
                return ScriptableObject.CreateInstance<Parallel> ();
            }
        }

        public static LordaVel.Scripting.Parallel Do(params Task[] actions)
        {
            LordaVel.Scripting.Parallel parallel = ScriptableObject.CreateInstance<LordaVel.Scripting.Parallel> ();
            parallel.tasks.AddRange (actions);
            return parallel;
        }

        /// <summary>
        /// Mutates and returns the left operand; the Parallel + Parallel overload copies b's
        /// children into a instead of nesting b.
        /// </summary>
        public static LordaVel.Scripting.Parallel operator+(LordaVel.Scripting.Parallel a, Task b)
        {
            a.tasks.Add (b);
            return a;
        }

        public static LordaVel.Scripting.Parallel operator+(LordaVel.Scripting.Parallel a, LordaVel.Scripting.Parallel b)
        {
            a.tasks.AddRange (b.tasks);
            return a;
        }
    }
}
