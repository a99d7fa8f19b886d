/*
 * Moves one entity to another entity or, failing that, to a named object, as a script step.
 * Move.To builds the task; direct and dontWait are getter properties that flip a flag and return
 * the task for chaining. When waiting, DoAction raises isWaiting before starting the move, the
 * movement callback HandleEndOfMovement lowers it, and WaitForFinish polls it each frame. Timing
 * is Undefined because a move has no known length.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting
{
    [System.Serializable]
    public class Move  : Task
    {
        [EntityName, Tooltip("The Entity Moved by this task.")]
        public string moved;
        [Tooltip("If checked the movement will use the pathfinding if present.")]
        public bool usePathFinding = true;
        [Tooltip("If checked the task will wait for the movement to be finished.")]
        public bool waitTillFinished = true;
        [Tooltip("The Entity or GameObject the mover should be moved to.")]
        public string target;

        /// <summary>
        /// Only raised when waitTillFinished is set; cleared by the movement callback or when the
        /// mover is missing.
        /// </summary>
        bool isWaiting;

        public static LordaVel.Scripting.Move To(string moved, string target)
        {
            LordaVel.Scripting.Move t = ScriptableObject.CreateInstance<LordaVel.Scripting.Move> ();
            t.moved = moved;
            t.target = target;
            return t;
        }

        /// <summary>
        /// The flag is passed on negated as !usePathFinding to MoveTo and MoveToGameObject.
        /// </summary>
        public Move direct
        {
            get {
                usePathFinding = false;
                return this;
            }
        }

        public Move dontWait
        {
            get {
                waitTillFinished = false;
                return this;
            }
        }

        public override string description {
            get {
                return "move: '" + moved + "' to '" + target + "'.";
            }
        }

        public override bool needsWaiting {
            get { 
                return waitTillFinished;
            }
        }

        public override TaskDurationType timingType {
            get {
                if (waitTillFinished) {
                    return TaskDurationType.Undefined;
                } else {
                    return TaskDurationType.Instant;
                }
            }
        }

        public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
        {
            while (isWaiting) {
                yield return null;
            }
            if (done != null) {
                done.Invoke(true, this);
            }
        }

        public void HandleEndOfMovement()
        {
            isWaiting = false;
        }

        public override void DoAction ()
        {
            // Raised before the move starts so that a callback fired synchronously inside MoveTo
            // still clears it.
            if (needsWaiting) {
                isWaiting = true;   
            }
            ContentEntity e = moved;
            if (e != null) {
                // The target string is tried as an entity first; only when that conversion gives
                // null is it used as an object name.
                ContentEntity t = target;
                if (t != null) {
                    e.MoveTo (t, !usePathFinding, HandleEndOfMovement);        
                } else {
                    bool didStartMovement = e.MoveToGameObject (target, !usePathFinding, HandleEndOfMovement);
                    // If neither the entity nor the GameObject is found, MoveToGameObject has
                    // already run the callback, so a waiting caller does not keep waiting.
                    if (!didStartMovement) {
                        Debug.LogError(string.Format("Could not find entity or GameObject '{0}' to move to.", target));
                    }
                }
            } else {
                // No mover means no callback will come, so the flag is cleared here to let
                // WaitForFinish finish at once.
                isWaiting = false;
                Debug.LogError(string.Format("Movement task did not find Entity '{0}'.", moved));
            }
        }   
    }
}
