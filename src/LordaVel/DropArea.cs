/*
 * Tracks which drop target lies under the item being dragged, and raises enter, leave and drop
 * events for it. One static field holds the hovered area for all instances. Entity trigger changes
 * reach HandleTrigger, which checks type compatibility and that the trigger involves the dragged
 * item, then claims or releases hover and scales the entity up or back. Update shrinks an area
 * whose hover another area took. ForceDrop clears hover and fires the drop at most once per
 * interaction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    /// <summary>
    /// Describes one trigger change: the entity the event was raised on, the other collider
    /// involved, and whether contact began, continued or ended.
    /// </summary>
    public class TriggerEventData
    {
        public Entity triggeredOn;
        public Collider2D collider;
        public Type type;

        public enum Type
        {
            Enter,
            Stay,
            Exit
        }
    }

    public class DropArea : MonoBehaviour, IEntityBehaviour
    {
        /// <summary>
        /// Shared by every DropArea, so at most one area counts as hovered at any time.
        /// </summary>
        private static DropArea _currentlyHoovered;
        [Tooltip("The Priority value is used to determine which DropArea is to choose in the event that more than one object is hoovered at the same time. ")]
        public int Priority = 0;

        public Dragable hooveredBy;
        [SerializeField]
        [Tooltip("Types of draggables that will be accepted by this drag. Leave empty to accept any drag.")]
        public List<string> AcceptedDragTypes = new List<string>();

        [Header("Enlargement")]
        [Tooltip("Wheather or not the object should enlarge on hoover.")]
        public bool EnlargeOnHoover = true;
        [Tooltip("The final proportional enlargement when hoovering. I.e. a value of 1.1 would enlarge the object by 10 percent when EnlargeOnHoover is enabled.")]
        public float HooverEnlarge = 1.1f;
        [Tooltip("The Time it takes the object to enlarge into hoovering size.")]
        public float EnlargeTime = 0.1f;
        [Tooltip("The Time it takes to object to shrink back into its resting time after hoover enlargement.")]
        public float ShrinkTime = 0.1f;

        public MonoBehaviour component => this;
        public string description => "dropArea";

        private Entity _entity;
        private Collider2D _attachedCollider;
        [SerializeField] private Transform _EnlargeTarget;

        public static DropArea currentlyHoovered
        {
            get { return _currentlyHoovered; }
        }

        public static void ResetHoover()
        {
            _currentlyHoovered = null;
        }

        public static bool somethingHoovered
        {
            get
            {
                return _currentlyHoovered != null;
            }
        }

        public bool isHoovered
        {
            get { return _currentlyHoovered == this; }
        }

        /// <summary>
        /// Each On* raiser invokes the instance event first and then the static Any* event, passing
        /// this area and the dragged item to both.
        /// </summary>
        public static event DropEvent AnyHooverEnter;
        public event DropEvent HooverEnter;
        protected virtual void OnHooverEnter(Dragable drag)
        {
            var ev = HooverEnter;
            if (ev != null) ev(this, drag);
            ev = DropArea.AnyHooverEnter;
            if (ev != null) ev(this, drag);
        }

        public static event DropEvent AnyHooverLeave;
        public event DropEvent HooverLeave;
        protected virtual void OnHooverLeave(Dragable drag)
        {
            var ev = HooverLeave;
            if (ev != null) ev(this, drag);
            ev = DropArea.AnyHooverLeave;
            if (ev != null) ev(this, drag);
        }

        public static event DropEvent AnyDrop;
        public event DropEvent Drop;
        protected virtual void OnDrop(Dragable drag)
        {
            var ev = Drop;
            if (ev != null) ev(this, drag);
            ev = AnyDrop;
            if (ev != null) ev(this, drag);
        }

        /// <summary>
        /// A null or empty AcceptedDragTypes accepts any drag. Otherwise the dragged item must
        /// carry at least one type that MatchUtil.AnyMatching pairs with the list, and an item with
        /// no types is refused. The result is false whenever nothing is being dragged.
        /// </summary>
        private bool canAcceptCurrentDrag
        {
            get
            {
                if (Dragable.currentlyDragged == null)
                    return false;
                if (AcceptedDragTypes == null || AcceptedDragTypes.Count == 0)
                    return true;
                if (Dragable.currentlyDragged.DragTypes == null || Dragable.currentlyDragged.DragTypes.Count == 0)
                    return false;
                return MatchUtil.AnyMatching(Dragable.currentlyDragged.DragTypes, AcceptedDragTypes);
            }
        }

        /// <summary>
        /// The shared CurrentInteractionHadDragEvent flag makes this return early once a drop was
        /// already recorded for the current interaction. Otherwise it clears the hover and sets the
        /// flag before raising Drop.
        /// </summary>
        public void ForceDrop(Dragable drag)
        {
            if (Dragable.CurrentInteractionHadDragEvent)
            {
                return;
            }
            _currentlyHoovered = null;
            Dragable.CurrentInteractionHadDragEvent = true;
            OnDrop(drag);
        }

        /// <summary>
        /// Resolved lazily from the Entity on this object, or else from the entity an EntityState
        /// on it refers to. If neither exists the result stays null, and the lookup repeats on
        /// later calls.
        /// </summary>
        public Entity entity
        {
            get
            {
                if(_entity == null)
                {
                    _entity = GetComponent<Entity>();
                    if(_entity == null)
                    {
                        var e = GetComponent<EntityState>();
                        if (e != null)
                        {
                            _entity = e.entity;
                        }
                    }
                }
                return _entity;
            }
        }

        public Collider2D attachedCollider
        {
            get
            {
                return entity.attachedCollider2D;
            }
        }

        /// <summary>
        /// Falls back to this object's own transform when no target is assigned.
        /// </summary>
        public Transform EnlargeTarget
        {
            get
            {
                if (_EnlargeTarget == null)
                    return this.transform;
                else
                    return _EnlargeTarget;
            }
        }

        void OnEnable()
        {
            // Removing the handler before adding it keeps repeated enables from subscribing
            // HandleTrigger twice.
            entity.TriggerChange -= HandleTrigger;
            entity.TriggerChange += HandleTrigger;
        }

        void OnDisable()
        {
            // Releases the shared hover, so other areas, including lower-priority ones, can claim
            // it.
            if (_currentlyHoovered == this)
            {
                _currentlyHoovered = null;
            }
            entity.TriggerChange -= HandleTrigger;
        }

        private bool wasHoovered = false;
        void Update()
        {
            // Handles hover lost without an Exit reaching this area, for example when a
            // higher-priority area took over. The flag is still set, so the entity shrinks back to
            // scale 1.
            if (currentlyHoovered != this && wasHoovered)
            {
                wasHoovered = false;
                entity.Enlarge(1f, ShrinkTime);
            }
        }

        public void HandleTrigger(TriggerEventData e)
        {
            if (entity != null && entity.contentEntity != null && entity.contentEntity.SuppressEvents)
            {
                return;
            }
            if (!this.enabled)
                return;

            if (!canAcceptCurrentDrag)
                return;
            // A trigger concerns this area in one of two ways: the event was raised on this
            // entity, or the reported collider is this entity's collider. The other side must then
            // be the dragged item. It is checked by collider in the first case and by entity in
            // the second.
            bool detectsEvent = e.triggeredOn == entity;
            bool detectsCollider = e.collider == entity.attachedCollider2D;
            bool validTrigger = detectsEvent || detectsCollider;

            if (validTrigger)
            {
                if (detectsEvent)
                {
                    if (e.collider != Dragable.currentlyDragged.attachedCollider)
                    {
                        return;
                    }
                }
                else
                {
                    if (e.triggeredOn != Dragable.currentlyDragged.entity)
                    {
                        return;
                    }
                }


                if (!this.isHoovered)
                {
                    if (e.type == TriggerEventData.Type.Enter || e.type == TriggerEventData.Type.Stay)
                    {
                        // Hover is taken only during a drag, and only when nothing is hovered or
                        // the hovered area has strictly lower priority. For example, a hovered
                        // area with Priority 0 yields to this area at 2, but with equal priorities
                        // the first area keeps the hover.
                        if (Dragable.inDrag && (currentlyHoovered == null || currentlyHoovered.Priority < this.Priority))
                        {
                            _currentlyHoovered = this;
                            // When the dragged entity is this area's own entity, the Dragable is
                            // read from the other side of the trigger instead of from
                            // currentlyDragged.
                            if (Dragable.currentlyDragged.entity == entity)
                            {
                                if (detectsEvent)
                                    hooveredBy = e.collider.GetComponent<Dragable>();
                                else
                                    hooveredBy = e.triggeredOn.dragable;
                            }
                            else
                            {
                                hooveredBy = Dragable.currentlyDragged;
                            }

                            if (this.EnlargeOnHoover)
                            {
                                entity.Enlarge(this.HooverEnlarge, this.EnlargeTime);
                            }
                            OnHooverEnter(Dragable.currentlyDragged);
                            wasHoovered = true;
                        }
                    }
                }

                if (e.type == TriggerEventData.Type.Exit)
                {
                    if (this.isHoovered)
                    {
                        // Leaving clears the hover if the drag has ended, or if the exiting
                        // collider is the dragged item's own. Other exits during a drag are
                        // ignored.
                        if (Dragable.inDrag == false ||
                            e.collider == Dragable.currentlyDragged.attachedCollider)
                        {
                            _currentlyHoovered = null;
                            hooveredBy = null;
                            if (this.EnlargeOnHoover)
                            {
                                entity.Enlarge(1f, ShrinkTime);
                            }
                            OnHooverLeave(Dragable.currentlyDragged);
                            wasHoovered = false;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Editor aid that draws a yellow unit cube on the area currently holding the hover.
        /// </summary>
        void OnDrawGizmos()
        {
            Gizmos.color = Color.yellow;
            if (isHoovered)
            {
                Gizmos.DrawCube(this.transform.position, Vector3.one);
            }
        }
    }
}
