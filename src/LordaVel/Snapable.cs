/*
 * Makes a draggable object snappable onto SnapTarget spots. Its current target is read from the
 * shared Content.snappedTo relation, where this object's name is on the source side. Snap and
 * UnSnap forward to the target, so checks and GameEvents are handled there. Starting a drag on a
 * snapped object requests an unsnap. Relation changes arrive through
 * _HandleSnapToConnectionChange, which swaps entity states, moves the object onto a new target and
 * raises Change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    [RequireComponent(typeof(Dragable))]
    public class Snapable : MonoBehaviour, IEntityBehaviour
    {
        /// <summary>
        /// Static, so it is shared by all instances: it is set when an interaction has already
        /// produced a snap or unsnap, and SnapTarget.HandleDrop checks it so it does not snap
        /// again.
        /// </summary>
        public static bool CurrentInteractionHadSnapEvent;

        public bool SuppressSnapSound;
        public AudioClip SnapSound;
        public bool SuppressUnSnapSound;
        public AudioClip UnSnapSound;

        public EntityState SnappedState;
        public EntityState UnSnappedState;

        Entity _entity;
        Dragable _dragable;

        bool _SyncTargetRotation;

        [Tooltip("Syncs the position with the position of the SnapTarget snapped to when activated.")]
        public bool SyncPosition;
        [Tooltip("Wether the position syncing should ignore the depth (z-axis)")]
        public bool ignoreDepth;

        [Tooltip("List Of Keywords that describe the allowed connections.")]
        [SerializeField]
        public List<string> SnapTypes = new List<string>();

        [Tooltip("Pivot point of the snap drawn as a green dot in the scene.")]
        public Vector3 SnapPivot = Vector3.zero;

        public static implicit operator Entity(Snapable s)
        {
            return s.entity;
        }

        public static implicit operator Snapable(Entity e)
        {
            return e.snapable;
        }

        public static implicit operator ContentEntity(Snapable s)
        {
            return s.entity.contentEntity;
        }

        public static implicit operator string(Snapable s)
        {
            if (s == null) return null;
            return s.entity.contentEntity.name;
        }

        public static implicit operator Snapable(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;

            if (Entity.ByName.ContainsKey(s))
            {
                return Entity.ByName[s].snapable;
            }

            return null;
        }

        public MonoBehaviour component
        {
            get
            {
                return this;
            }
        }

        public string description
        {
            get
            {
                string desc = "snapable";

                if (SnapTypes != null && SnapTypes.Count > 0)
                {
                    desc += " " + string.Join(", ", SnapTypes.ToArray());
                }

                return desc;
            }
        }

        public Entity entity
        {
            get
            {
                if (_entity == null)
                {
                    _entity = GetComponent<Entity>();
                }
                return _entity;
            }
        }

        public Dragable dragable
        {
            get
            {
                if (_dragable == null)
                {
                    _dragable = GetComponent<Dragable>();
                }
                return _dragable;
            }
        }


        void Start()
        {

            // A saved snappedTo name places the object on that target right away, without going
            // through the relation events.
            if (!string.IsNullOrEmpty(entity.contentEntity.snappedTo))
            {
                // Should do the snap without teh snapping amnimamtion the very first time.
                SetTargetPosition((SnapTarget)entity.contentEntity.snappedTo);
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps at most one subscription when the component
        /// is enabled repeatedly.
        /// </summary>
        void OnEnable()
        {
            dragable.DragStart -= HandleDragStart;
            dragable.DragStart += HandleDragStart;
        }

        void OnDisable()
        {
            dragable.DragStart -= HandleDragStart;
        }

        /// <summary>
        /// Looks up this object's target in the shared relation. Assigning null clears links from
        /// this object; assigning a target links it directly, bypassing CanSnap and GameEvents.
        /// </summary>
        public SnapTarget SnappedTo
        {
            get
            {
                return (SnapTarget)Content.snappedTo.TargetOf((string)this);
            }

            set
            {
                if (value == null)
                {
                    Content.snappedTo.DisconnectSource((string)this);
                }
                else
                {
                    Content.snappedTo.Connect((string)this, (string)value);
                }
            }
        }

        public bool IsAttached
        {
            get
            {
                return SnappedTo != null;
            }
        }

        public event SnapEvent Change;

        /// <summary>
        /// Delegates to SnapTarget.Snap, so the occupancy and type checks and the snap or combine
        /// events are handled on the target side; a null target is ignored.
        /// </summary>
        public void Snap(SnapTarget target, bool triggering = false)
        {
            if (target == null)
            {
                return;
            }
            target.Snap(this, triggering);
        }

        [Triggering("unsnap")]
        public void UnSnap(bool triggering = false)
        {
            if (SnappedTo == null)
            {
                return;
            }
            SnappedTo.UnSnap(triggering);
        }

        public bool SyncTargetRotation
        {
            get
            {
                return _SyncTargetRotation;
            }
            set
            {
                _SyncTargetRotation = value;
            }
        }


        /// <summary>
        /// Places the object so that its SnapPivot lands on the target's snap point. The pivot
        /// offset is rotated by this object's rotation but not scaled, e.g. snap point (2,1,0) with
        /// SnapPivot (0.5,0,0) and no rotation gives position (1.5,1,0). With ignoreDepth the
        /// current z is kept, and with SyncTargetRotation the target's rotation is copied. A null
        /// target leaves the transform unchanged.
        /// </summary>
        public void SetTargetPosition(SnapTarget target)
        {
            if (target != null)
            {
                // Apply translation and offsets to position.
                Vector3 newPos = target.SnapPosition(this);

                newPos -= transform.TransformDirection(SnapPivot);

                if (ignoreDepth)
                {
                    transform.position = new Vector3(newPos.x, newPos.y, transform.position.z);
                }
                else
                {
                    transform.position = newPos;
                }

                if (SyncTargetRotation)
                {
                    transform.rotation = target.transform.rotation;
                }
            }
        }

        public void ResetTargetPosition()
        {
            SetTargetPosition(SnappedTo);
        }


        /// <summary>
        /// Connecting moves the object onto the new target, while disconnecting only swaps the
        /// state and leaves the object where it is.
        /// </summary>
        public void _HandleSnapToConnectionChange(ConnectionChangeEventData evtData)
        {
            if (evtData.eventType == ConnectionChangeEventData.EventType.Connect)
            {
                // Only change if there is a different state to chnge to.
                if (SnappedState != null)
                { 
                    entity.currentEntityState = SnappedState;
                }
                SetTargetPosition((SnapTarget)evtData.target);
            }
            else
            {
                if (UnSnappedState != null)
                {
                    entity.currentEntityState = UnSnappedState;
                }
            }

            if (Change != null)
            {
                SnapEventData data = new SnapEventData();
                data.snapable = this;
                data.snapTarget = (SnapTarget)evtData.target;
                data.type = evtData.eventType == ConnectionChangeEventData.EventType.Connect ? SnapEventData.Type.Connect : SnapEventData.Type.Disconnect;

                Change(data);
            }
        }

        /// <summary>
        /// Picking up a snapped object starts a triggered unsnap through its target and sets the
        /// shared flag, so the drop that ends this drag does not snap it again while the flag stays
        /// true.
        /// </summary>
        public void HandleDragStart(Dragable drag, Vector3 pos)
        {
            if (SnappedTo != null)
            {
                CurrentInteractionHadSnapEvent = true;
                SnappedTo.TriggerUnSnap();
            }
        }


        void OnDrawGizmos()
        {

            Gizmos.color = Color.green;
            Gizmos.DrawSphere(transform.TransformPoint(SnapPivot), 0.1f);
        }

        /// <summary>
        /// With SyncPosition, the object is re-placed onto its target every frame after Update.
        /// </summary>
        void LateUpdate()
        {
            if (SnappedTo != null && SyncPosition)
            {
                ResetTargetPosition();
            }

        }
    }
}
