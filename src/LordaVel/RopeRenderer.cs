/*
 * Draws a list of transforms filled from outside, either as a LineRenderer polyline or as a chain
 * of sprites each turned toward its neighbour. Setup, run on Start, sets the line's position count
 * and sorting order in Line mode, or each element's sprite sorting order in Chain mode. Update
 * then writes the positions or the rotations every frame.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
    public class RopeRenderer : MonoBehaviour
    {
        public enum RenderType
        {
            Line,
            Chain
        };

        public RopeRenderer.RenderType renderType;
        public int sortingOrder = 100;
        /// <summary>
        /// In Line mode, Setup must run again after the count changes, since SetPosition needs an
        /// index below positionCount.
        /// </summary>
        public List<Transform> Elements = new List<Transform> ();

        private LineRenderer _lineRenderer;
        private LineRenderer lineRenderer {
            get {
                if (_lineRenderer == null) {
                    _lineRenderer = GetComponent<LineRenderer> ();
                }
                return _lineRenderer;
            }
        }
        // Use this for initialization
        void Start ()
        {
            Setup ();
        }
        public void Setup ()
        {
            if (renderType == RenderType.Line) {
                lineRenderer.positionCount = Elements.Count;
                lineRenderer.sortingOrder = sortingOrder;
            } else if (renderType == RenderType.Chain) {
                foreach (Transform link in Elements) {
                    SpriteRenderer component = link.gameObject.GetComponent<SpriteRenderer> ();
                    if (component != null) {
                        // Elements without a SpriteRenderer are left as they are.
                        component.sortingOrder = sortingOrder;
                    }
                }
            }
        }

        // Update is called once per frame
        void Update ()
        {
            for (int i = 0; i < Elements.Count; i++) {
                if (renderType == RenderType.Line) {
                    lineRenderer.SetPosition (i, Elements [i].position);
                } else if (renderType == RenderType.Chain) {
                    // Each link faces the next one and the last faces back to its predecessor. The
                    // fixed Rotate then turns that 3D facing into the sprite's plane.
                    if (i < Elements.Count - 1) {
                        Elements [i].LookAt (Elements [i + 1], Vector3.forward);
                    } else if (i > 0) {
                        Elements [i].LookAt (Elements [i - 1], Vector3.forward);
                    }
                    Elements [i].Rotate (new Vector3 (-90, 0, 90));
                }
            }
        }
    }
}
