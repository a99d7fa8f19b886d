/*
 * Renders a cable as a curve on the attached LineRenderer. Awake sizes a sample buffer once. Each
 * Update refills that buffer from the four anchor objects through Bezier.Evaluate and pushes it to
 * the renderer. OnDrawGizmos draws a coarser editor preview, but only when all four anchors are
 * assigned. CableImage holds serializable endpoint, control and colour values, stored in
 * cableStatuses.
 */
using System;
using UnityEngine;

namespace LordaVel
{
    [System.Serializable]
    public class CableImage
    {
        public Vector3 cableStart = Vector3.zero;
        public Vector3 cableEnd = Vector3.zero;
        public Vector3 controlStart = Vector3.zero;
        public Vector3 controlEnd = Vector3.zero;
        public Color bezierColor = Color.clear;
        [System.NonSerialized]public Vector3 cableStartControlOffset;
        [System.NonSerialized]public Vector3 controlsOffset;
    }

    [RequireComponent(typeof(LineRenderer))]
    public class DrawCable : MonoBehaviour
    {
        /// <summary>
        /// Filled by the lineRenderer property on first access, so GetComponent runs only once.
        /// </summary>
        private LineRenderer _lineRenderer;
        private Vector3[] _samples;
        public int samplesNumber = 10;
        public int sortingOrder = 100;

        public CableImage[] cableStatuses;
        [NonSerialized] public CableImage currentCableImage;

        public GameObject StartPoint;
        public GameObject ControlStartPoint;
        public GameObject ControlEndPoint;
        public GameObject EndPoint;

        public LineRenderer lineRenderer
        {
            get
            {
                if(_lineRenderer == null)
                {
                    _lineRenderer = GetComponent<LineRenderer>();
                }
                return _lineRenderer;
            }
        }

        void Awake()
        {
            // samplesNumber must stay unchanged after Awake, because the array and positionCount
            // are sized from it only here while Update keeps passing samplesNumber to
            // Bezier.Evaluate.
            _samples = new Vector3[samplesNumber];
            lineRenderer.positionCount = samplesNumber;
            lineRenderer.SetPositions(_samples);
            lineRenderer.sortingOrder = sortingOrder;
        }

        void Update()
        {
            // There is no isSetup check here, unlike in OnDrawGizmos, so all four anchors must be
            // assigned before the first frame runs.
            Bezier.Evaluate(StartPoint, ControlStartPoint, ControlEndPoint, EndPoint, samplesNumber, _samples);
            lineRenderer.SetPositions(_samples);

        }

        public bool isSetup
        {
            get
            {
                return StartPoint != null && ControlStartPoint != null && ControlEndPoint != null && EndPoint != null;
            }
        }

        static readonly int gizmoSamplesCount = 12;
        void OnDrawGizmos()
        {
            if( isSetup)
            {
                
                Vector3[] samples = new Vector3[gizmoSamplesCount];
                Bezier.Evaluate(StartPoint, ControlStartPoint, ControlEndPoint, EndPoint, gizmoSamplesCount, samples);
                // With 12 samples this draws 11 segments, joining sample 0 to 1 and so on up to
                // sample 10 to 11.
                for(int i = 1; i != gizmoSamplesCount; i++)
                {
                    Gizmos.DrawLine(samples[i - 1], samples[i]);
                }

                
            }
        }
    }
}
