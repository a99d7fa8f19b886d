/*
 * Serializable data holders for the inspector: one pairs a mouth form name with a loudness
 * threshold, and the other wraps a reference to an Entity.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    [System.Serializable]
    public class LoudnessToMouthFormMapping {
        [SerializeField]
        public string MouthForm;

        [SerializeField]
        public float Threshold;
    }

    [System.Serializable]
    public class SubEntitySettings {
        [SerializeField]
        public Entity entity;

        public SubEntitySettings (Entity entity) {
            this.entity = entity;
        }
    }
}
