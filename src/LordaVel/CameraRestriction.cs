/*
 * Holds a rectangular camera bound as a center and half-extents, deriving its X and Y edges from
 * the center's x and y.
 */
using System;
using UnityEngine;
namespace LordaVel
{
    [Serializable]
    public class CameraRestriction
    {
        public Vector3 center;
        /// <summary>
        /// Half-height: a center.y of 2 and a vertical of 3 give MinY -1 and MaxY 5.
        /// </summary>
        public float vertical;
        public float horizontal;

        public float MaxX
        {
            get { return center.x + horizontal; }
        }

        public float MinX
        {
            get { return center.x - horizontal; }
        }
        
        public float MaxY
        {
            get { return center.y + vertical; }
        }

        public float MinY
        {
            get { return center.y - vertical; }
        }
    }
}
