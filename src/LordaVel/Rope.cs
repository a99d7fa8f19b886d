/*
 * Builds a 2D rope as a chain of Rigidbody2D nodes joined by spring joints between startPoint and
 * endPoint. It is rebuilt whenever Content raises AfterPlacingOnRoomChange. GenerateSteps spawns
 * nodes along the straight line, reuses endPoint as the last node and records them in ropeNodes.
 * Update pins the first and last nodes to their anchors and redraws, through a LineRenderer if
 * there is one, otherwise by turning each node toward its neighbour. Split cuts the chain at a
 * node and moves the tail into a copy of this object that takes over endPoint.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
    /// <summary>
    /// Basic rope implementation. Add colliders on first and last nodes and an object with a line renderer to try it out.
    /// </summary>
    public class Rope : MonoBehaviour
    {
        private Entity _entity;
        private LineRenderer _lineRenderer;
        public Transform startPoint;
        public Transform endPoint;
        public GameObject stepPrefab;
        /// <summary>
        /// Node count including the endPoint node. With 0, no node is made.
        /// </summary>
        public int steps;
        public int layerOrder = 0;
        /// <summary>
        /// Sets isKinematic on the first and last node bodies.
        /// </summary>
        public bool kinematicEnd = true;

        /// <summary>
        /// Ordered from start to end. AssignRenderNodes uses this order for line positions and
        /// neighbour facing.
        /// </summary>
        [HideInInspector]
        public List<Transform> ropeNodes = new List<Transform>();
        [HideInInspector]
        public List<SpriteRenderer> ropeNodesRenderers = new List<SpriteRenderer>();



        private Entity entity {
            get {
                if (_entity == null) {
                    _entity = GetComponent<Entity> ();
                }

                return _entity;
            }
        }

        private LineRenderer lineRenderer {
            get {
                if (_lineRenderer == null) {
                    _lineRenderer = GetComponent<LineRenderer> ();
                }
                return _lineRenderer;
            }
        }


        void Awake ()
        {
            // Unsubscribing first prevents a second subscription for the same instance.
            Content.AfterPlacingOnRoomChange -= Setup;
            Content.AfterPlacingOnRoomChange += Setup;
        }

        void OnDestroy ()
        {
            Content.AfterPlacingOnRoomChange -= Setup;
        }

        void Setup (ChangeRoomEventData data)
        {
            Debug.Log ("Setup");
            GenerateSteps ();
        }

        // Update is called once per frame
        void Update ()
        {
            // Empty until the first Setup, and nothing is drawn before that.
            if ( ropeNodes.Count == 0) {
                return;
            }

            //move start point to locked position
            if (startPoint != null) {
                ropeNodes [0].position = startPoint.position;
            }

            if (endPoint != null) {
                // After GenerateSteps the last node is endPoint itself, so this holds it in place.
                // After Split this rope has no endPoint and its tail is free.
                ropeNodes [ropeNodes.Count - 1].position = endPoint.position;
            }

            AssignRenderNodes ();
        }

        /// <summary>
        /// In line mode the LineRenderer's positionCount must already equal ropeNodes.Count, and
        /// GenerateSteps and Split set it. In chain mode each node looks at the next one, the last
        /// looks back at the previous one, and a fixed rotation then turns that facing into the
        /// sprite's 2D orientation.
        /// </summary>
        void AssignRenderNodes ()
        {
            for (int i = 0; i < ropeNodes.Count; i++) {
                if (lineRenderer != null) {
                    lineRenderer.SetPosition (i, ropeNodes [i].position);
                } else if (i < ropeNodes.Count) {
                    if (i < ropeNodes.Count - 1) {
                        ropeNodes [i].LookAt (ropeNodes [i + 1], Vector3.forward);
                    } else if (i > 0) {
                        ropeNodes [i].LookAt (ropeNodes [i - 1], Vector3.forward);
                    }

                    ropeNodes [i].Rotate (new Vector3 (-90, 0, 90));
                }
            }
        }

        void GenerateSteps ()
        {
            // Old nodes are destroyed except endPoint, which is reused as the last node.
            foreach (Transform child in ropeNodes) {
                if (child != endPoint) {
                    Destroy (child.gameObject);
                }
            }
            ropeNodes.Clear ();
            ropeNodesRenderers.Clear ();
            if (startPoint != null && endPoint != null) {
                // Example: start (0,0), end (4,0), steps 4 gives distance 4, segmentHeight 1,
                // angle 0, deltaX 1, deltaY 0. Spawned nodes sit at x 0.5, 1.5 and 2.5, and node 3
                // is endPoint at 4. Vector2.Distance ignores z.
                float totalStepHeight = Vector2.Distance (endPoint.position, startPoint.position);
                float segmentHeight = totalStepHeight / steps;

                //angle calculation
                float angle = Mathf.Atan2 ((endPoint.position.y - startPoint.position.y), (endPoint.position.x - startPoint.position.x));
                float deltaX = segmentHeight * Mathf.Cos (angle);
                float deltaY = segmentHeight * Mathf.Sin (angle);

                //positions for first step
                float xpos = startPoint.position.x + (deltaX / 2);
                float ypos = startPoint.position.y + (deltaY / 2);

                Rigidbody2D previousSegment = null;

                for (int i = 0; i < steps; i++) {
                    GameObject step;
                    if (i == steps - 1 && endPoint != null) {
                        step = endPoint.gameObject;
                        step.transform.parent = transform.root;
                    } else {
                        step = Instantiate (stepPrefab);
                        step.name = "Segment_" + i;
                    }

                    ropeNodes.Add (step.transform);

                    // Position is set in world coordinates before parenting to this rope; the
                    // endPoint node stays where it is.
                    if (step.transform != endPoint) {
                        // The two-argument Vector3 puts spawned nodes at z 0.
                        step.transform.position = new Vector3 (xpos + (deltaX * i), ypos + (deltaY * i));
                    }
                    // Subtracting 90 degrees aligns the node's up axis with the rope direction.
                    step.transform.rotation = Quaternion.Euler (0, 0, (angle * Mathf.Rad2Deg) - 90);
                    step.transform.parent = transform;

                    SpriteRenderer renderer = step.GetComponent<SpriteRenderer> ();
                    if (renderer != null) {
                        renderer.sortingOrder = layerOrder;
                        ropeNodesRenderers.Add (renderer);
                    }

                    Rigidbody2D body = step.GetComponent<Rigidbody2D> ();
                    if (body == null) {
                        body = step.AddComponent<Rigidbody2D> ();
                    }

                    // Only the two end bodies get kinematicEnd; the middle nodes stay dynamic.
                    if (i == 0 || i == steps - 1) {
                        body.isKinematic = kinematicEnd;
                    }

                    // Each node except the first gets a joint to the previous body, so node 0 has
                    // no joint.
                    if (i != 0) {
                        AddJoint (step, previousSegment, segmentHeight);
                    }
                    previousSegment = body;
                }

                //setup line renderer nodes amount
                if (lineRenderer) {
                    lineRenderer.positionCount = ropeNodes.Count;
                    lineRenderer.sortingOrder = layerOrder;
                }

                //setup length of the rope in parasites
                if (entity != null) {
                    // Stores the straight-line anchor distance as text, not the sum of the
                    // segments.
                    Parasite ropeLength = entity.contentEntity.GetOrAddParasite ("ropeLength");
                    ropeLength.Value = Vector2.Distance (startPoint.position, endPoint.position).ToString ();
                }

                AssignRenderNodes ();
            }
        }

        void AddJoint (GameObject segment, Rigidbody2D previousSegment, float segmentHeight)
        {
            // Turning off autoConfigureDistance keeps the rest length at segmentHeight. Damping
            // ratio 1 and frequency 10 make the joint stiff and unbouncy.
            SpringJoint2D joint = segment.AddComponent<SpringJoint2D> ();
            joint.connectedBody = previousSegment;
            joint.distance = segmentHeight;
            joint.dampingRatio = 1;
            joint.frequency = 10;
            joint.autoConfigureDistance = false;
        }

        /// <summary>
        /// Example with nodes 0 to 5 and Split(3): node 3's joint to node 2 is removed, the copy
        /// takes nodes 3 to 5 and endPoint, and this rope keeps nodes 0 to 2 with no endPoint.
        /// </summary>
        public void Split (int stepNum)
        {
            if (stepNum < ropeNodes.Count) {
                SpringJoint2D spring = ropeNodes [stepNum].GetComponent<SpringJoint2D> ();
                if (spring != null) {
                    Destroy (spring);
                }

                //create new object
                GameObject newBodyPart = Instantiate (gameObject);
                newBodyPart.name = newBodyPart.name + "_Split";

                newBodyPart.transform.parent = transform.parent;
                foreach (Transform child in newBodyPart.transform) {
                    Destroy (child.gameObject);
                }

                Rope newBodyPartRope = newBodyPart.GetComponent<Rope> ();
                // The copy has no startPoint, so its first node is not pinned by Update.
                newBodyPartRope.startPoint = null;
                newBodyPartRope.endPoint = endPoint;

                newBodyPartRope.ropeNodes.Clear ();
                newBodyPartRope.ropeNodesRenderers.Clear ();
                for (int i = stepNum; i < ropeNodes.Count; i++) {
                    ropeNodes [i].parent = newBodyPartRope.transform;
                    newBodyPartRope.ropeNodes.Add (ropeNodes [i]);
                    SpriteRenderer renderer = ropeNodes [i].GetComponent<SpriteRenderer> ();
                    if (renderer != null) {
                        newBodyPartRope.ropeNodesRenderers.Add (renderer);
                        // Tail renderers are removed from this rope's list so ChangeRopeLayer here
                        // no longer affects them.
                        ropeNodesRenderers.Remove (renderer);
                    }
                }

                if (newBodyPartRope.lineRenderer != null) {
                    newBodyPartRope.lineRenderer.positionCount = newBodyPartRope.ropeNodes.Count;
                }
                newBodyPartRope.AssignRenderNodes ();
                endPoint = null;

                List<Transform> newNodes = new List<Transform> ();
                for (int i = 0; i < stepNum; i++) {
                    newNodes.Add (ropeNodes [i]);
                }
                ropeNodes.Clear ();
                ropeNodes = newNodes;
                if (lineRenderer != null) {
                    lineRenderer.positionCount = ropeNodes.Count;
                }
                AssignRenderNodes ();
            }
        }

        /// <summary>
        /// A LineRenderer takes precedence. The node sprites are re-layered only when there is
        /// none.
        /// </summary>
        public void ChangeRopeLayer (int layer)
        {
            if (lineRenderer != null) {
                lineRenderer.sortingOrder = layer;
            } else if (ropeNodesRenderers.Count > 0) {
                foreach (SpriteRenderer renderer in ropeNodesRenderers) {
                    renderer.sortingOrder = layer;
                }
            }
        }
    }
}
