/*
 * Stores a Transform's world position, world rotation and local scale as plain floats in a
 * serializable struct, with a flag showing whether anything was captured. The constructor and
 * CopyFrom capture the same values, and ApplyTo writes them back.
 */
using System;
using UnityEngine;

namespace LordaVel
{
    [Serializable]
    public struct _SavedTransform
    {
        /// <summary>
        /// A default struct has this flag false, so ApplyTo on a default value leaves the transform
        /// untouched.
        /// </summary>
        [SerializeField] public bool hasTransformSaved;
        [SerializeField] public float positionX;
        [SerializeField] public float positionY;
        [SerializeField] public float positionZ;
        [SerializeField] public float rotationX;
        [SerializeField] public float rotationY;
        [SerializeField] public float rotationZ;
        [SerializeField] public float rotationW;
        [SerializeField] public float localScaleX;
        [SerializeField] public float localScaleY;
        [SerializeField] public float localScaleZ;

        public _SavedTransform(Transform t)
        {
            hasTransformSaved = true;
            positionX = t.position.x;
            positionY = t.position.y;
            positionZ = t.position.z;
            rotationX = t.rotation.x;
            rotationY = t.rotation.y;
            rotationZ = t.rotation.z;
            rotationW = t.rotation.w;
            localScaleX = t.localScale.x;
            localScaleY = t.localScale.y;
            localScaleZ = t.localScale.z;
        }

        public void ApplyTo(Transform t)
        {
            if (!hasTransformSaved) return;
            // Position and rotation are world values but scale is local, so after reparenting the
            // object returns to the same world placement while its scale is applied relative to
            // the new parent.
            t.localScale = new Vector3(localScaleX, localScaleY, localScaleZ);
            t.position = new Vector3(positionX, positionY, positionZ);
            t.rotation =     new Quaternion(rotationX, rotationY, rotationZ, rotationW);
        }
        
        /// <summary>
        /// Fills an existing struct in place. Because this is a struct, calling it on a copy leaves
        /// the original unchanged.
        /// </summary>
        public void CopyFrom(Transform t)
        {
            hasTransformSaved = true;
            positionX = t.position.x;
            positionY = t.position.y;
            positionZ = t.position.z;
            rotationX = t.rotation.x;
            rotationY = t.rotation.y;
            rotationZ = t.rotation.z;
            rotationW = t.rotation.w;
            localScaleX = t.localScale.x;
            localScaleY = t.localScale.y;
            localScaleZ = t.localScale.z;
        }
    }
}
