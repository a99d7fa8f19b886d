/*
 * Drives the on-screen help pointer, PointerHelper.Instance, as a script step: it can show the
 * pointer, place it at a named target, then press, release, slide or circle it. The builder
 * members set one action, the last one set winning, plus its parameters. Every action other than
 * Nothing makes the task wait. DoAction copies needsWaiting into WaitingForEndOfAction before
 * starting the pointer and passes HandleEndOfAction as the completion callback. WaitForFinish
 * polls the flag each frame, then hides the pointer if asked.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting
{
    public class PointerHelp : Task
    {
        public enum PointerTaskActionType
        {
            Up,
            Down,
            Move,
            Rotate,
            Nothing,
        }

        /// <summary>
        /// Nothing only positions the pointer, hides it if asked, and returns at once.
        /// </summary>
        public PointerTaskActionType action = PointerTaskActionType.Nothing;

        /// <summary>
        /// No chain member sets this; it has to be set on the field directly.
        /// </summary>
        public bool explicitlyShowAtStart = false;

        [Tooltip("If checked the pointer will dissapear after the action is finished.")]
        public bool hidePointerAfterAction;

        bool WaitingForEndOfAction;

        /// <summary>
        /// Pixel offset used by Move when no movementTarget is set; each move call sets only its
        /// own axis, so moveLeft(10).moveUp(20) yields (-10, 20).
        /// </summary>
        public float moveX;
        public float moveY;

        /// <summary>
        /// Applied before every action, including Nothing, through PositionAt.
        /// </summary>
        public string positionTarget;

        /// <summary>
        /// Used by Move as a destination, taking priority over moveX/moveY, and by Rotate as the
        /// centre of rotation.
        /// </summary>
        public string movementTarget;

        public float rotationAngle;

        public PointerHelp()
        {
        }

        public override string description {
            get {
                return "Pointer Helper";
            }
        }

        public PointerHelp hideAfter {
            get {
                hidePointerAfterAction = true;
                return this;
            }
        }

        public PointerHelp up
        {
            get {
                action = PointerTaskActionType.Up;
                return this;   
            }
        }

        public PointerHelp down
        {
            get {
                action = PointerTaskActionType.Down;
                return this;   
            }
        }

        /// <summary>
        /// Left is negative X and right positive, as on screen.
        /// </summary>
        public PointerHelp moveLeft(double pixels)
        {
            action = PointerTaskActionType.Move;
            moveX = -(float)pixels;
            return this;
        }

        public PointerHelp moveRight(double pixels)
        {
            action = PointerTaskActionType.Move;
            moveX = (float)pixels;
            return this;
        }

        /// <summary>
        /// Up is positive Y, matching the negative value moveDown stores.
        /// </summary>
        public PointerHelp moveUp(double pixels)
        {
            action = PointerTaskActionType.Move;
            moveY = (float)pixels;
            return this;
        }

        public PointerHelp moveDown(double pixels)
        {
            action = PointerTaskActionType.Move;
            moveY = -(float)pixels;
            return this;
        }

        public PointerHelp at(string positionTarget)
        {
            this.positionTarget = positionTarget;
            return this;
        }

        public PointerHelp moveTo(string movementTarget)
        {
            action = PointerTaskActionType.Move;
            this.movementTarget = movementTarget;
            return this;
        }

        /// <summary>
        /// Defaults to a full 360 degree turn and stores the centre in movementTarget.
        /// </summary>
        public PointerHelp rotateAround(string rotationCenter, double degree = 360)
        {
            action = PointerTaskActionType.Rotate;
            movementTarget = rotationCenter;
            rotationAngle = (float)degree;
            return this;
        }


        public override bool needsWaiting {
            get {
                return action != PointerTaskActionType.Nothing;
            }
        }

        public override TaskDurationType timingType {
            get {
                return action != PointerTaskActionType.Nothing ? TaskDurationType.Undefined : TaskDurationType.Instant;
            }
        }

        public void HandleEndOfAction()
        {
            WaitingForEndOfAction = false;
        }

        public override void DoAction ()
        {
            if (explicitlyShowAtStart) {
                PointerHelper.Instance.visible = true;
            }
            // Set before the PointerHelper call so a callback fired inside it still clears the
            // flag.
            WaitingForEndOfAction = needsWaiting;
            switch (action) {
                case PointerTaskActionType.Nothing:
                    if (!string.IsNullOrEmpty(positionTarget)) {
                        PointerHelper.Instance.PositionAt (positionTarget);   
                    }
                    // Nothing does not wait, so the hide happens here rather than in
                    // WaitForFinish.
                    if (hidePointerAfterAction) {
                        PointerHelper.Instance.visible = false;
                    }
                break;
                case PointerTaskActionType.Down:
                    if (!string.IsNullOrEmpty(positionTarget)) {
                        PointerHelper.Instance.PositionAt(positionTarget);   
                    }
                    PointerHelper.Instance.PointerDown(HandleEndOfAction);
                break;
                case PointerTaskActionType.Up:
                    if (!string.IsNullOrEmpty(positionTarget)) {
                        PointerHelper.Instance.PositionAt(positionTarget);   
                    }
                    PointerHelper.Instance.PointerUp(HandleEndOfAction);
                break;
                case PointerTaskActionType.Move:
                    if (!string.IsNullOrEmpty(positionTarget)) {
                        PointerHelper.Instance.PositionAt(positionTarget);
                    } 
                    // A named movementTarget wins over the pixel offset; with neither set, the
                    // pointer moves by (0, 0).
                    if (!string.IsNullOrEmpty(movementTarget)) {
                        PointerHelper.Instance.MoveTo(movementTarget, HandleEndOfAction);
                    } else {
                        PointerHelper.Instance.MovePixels(new Vector3(moveX, moveY), HandleEndOfAction);     
                    }
                break;
                case PointerTaskActionType.Rotate:
                    if (!string.IsNullOrEmpty(positionTarget)) {
                        PointerHelper.Instance.PositionAt(positionTarget);
                    } 
                    PointerHelper.Instance.RotateAround(movementTarget, rotationAngle, HandleEndOfAction);
                break;
                default:
                break;
            }
        }

        /// <summary>
        /// Ends on its first step for Nothing, since DoAction set the flag false; it only ever
        /// reports success.
        /// </summary>
        public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
        {
            while (WaitingForEndOfAction) {
                yield return null;
            }
            if (hidePointerAfterAction) {
                PointerHelper.Instance.visible = false;
            }
            if (done != null) {
                done.Invoke (true, this);
            }
        }
    }
}
