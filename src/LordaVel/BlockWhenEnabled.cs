/*
 * Holds Content's interaction lock, and optionally its flow lock, for as long as this component is
 * enabled. It passes itself as the blocker, so the matching Unblock calls in OnDisable and
 * OnDestroy release that same entry.
 */
using UnityEngine;

namespace LordaVel
{
    public class BlockWhenEnabled : MonoBehaviour
    {
        public bool LockFlow;
        public bool LockInteraction = true;

        void OnEnable()
        {
            if( LockInteraction)
                Content.InteractionLock.Block(this);
            if( LockFlow)
                Content.FlowLock.Block(this);
        }
        void OnDisable()
        {
            if (LockInteraction)
                Content.InteractionLock.Unblock(this);
            if (LockFlow)
                Content.FlowLock.Unblock(this);
        }
        void OnDestroy()
        {
            if (LockInteraction)
                Content.InteractionLock.Unblock(this);
            if (LockFlow)
                Content.FlowLock.Unblock(this);
        }
    }
}
