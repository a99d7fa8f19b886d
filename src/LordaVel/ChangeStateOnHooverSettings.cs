/*
 * Settings that can be edited in the Inspector: an entity state to switch to, an event flag and a
 * threshold.
 */
using UnityEngine;

namespace LordaVel {
    [System.Serializable]
    public class ChangeStateOnHooverSettings
    {
        [SerializeField]
        public EntityState SwitchToState;

        public bool TriggerEvent;
        public float Threshold;
    }
}
