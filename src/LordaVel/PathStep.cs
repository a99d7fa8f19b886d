/*
 * Describes one step of a movement path: its position, whether the character jumps there instead
 * of walking, how to face afterwards and which animator bool to use.
 */
using UnityEngine;

namespace LordaVel


{
    public struct PathStep
    {
        public PathStep(Vector3 position, bool isTeleport, FacingOption facing, string animationParameter)
        {
            this.position = position;
            this.isTeleport = isTeleport;
            this.facing = facing;
            this.animationParameter = animationParameter;
        }
        public Vector3 position;
        public bool isTeleport;
        public FacingOption facing;
        public string animationParameter;

        public enum FacingOption
        {
            MoveDirection,
            Left,
            Right,
            DontSet
        }
 	}
}
