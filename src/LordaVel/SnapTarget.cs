/*
 * Marks a spot an object can be snapped onto and mediates snaps and unsnaps for it. Occupancy is
 * not stored here but in the shared Content.snappedTo relation, keyed by content entity names
 * through the implicit string conversions, so SnappedHere, SomethingAttached and CanSnap all query
 * it. Drops on the DropArea and unsnap requests go through Snap or UnSnap, which either write the
 * relation directly or raise a GameEvent whose callback writes it. Relation changes come back
 * through _HandleSnapToConnectionChange, which swaps entity states, plays sounds and raises
 * Change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    public class SnapTarget : MonoBehaviour, IEntityBehaviour
    {
        public bool SuppressSnapSound;
        public AudioClip SnapSound;
        public bool SuppressUnSnapSound;
        public AudioClip UnSnapSound;

        public EntityState SnappedState;
        public EntityState UnSnappedState;

        Entity _entity;
        DropArea _dropArea;


        [Tooltip("Local Position of the pivot of the target to snap to. Displayed as a red dot in the scene.")]
        public Vector3 LocalSnapPosition;

        [Tooltip("Will Sync the position of the snapped object when enabled.")]
        public bool SyncSnapped;
        public bool TriggerSnapEvent = true;
        public bool TriggerUnSnapEvent = true;

        [Tooltip("List Of Keywords that describe the allowed connections.")]
        [SerializeField]
        public List<string> SnapTypes = new List<string>();

        /// <summary>
        /// These conversions let a target stand in for its entity, its content entity or its name;
        /// the string forms are how targets are passed to connection relations and game events.
        /// </summary>
        public static implicit operator Entity(SnapTarget s)
        {
            return s.entity;
        }

        public static implicit operator ContentEntity(SnapTarget s)
        {
            return s.entity.contentEntity;
        }

        public static implicit operator SnapTarget(Entity e)
        {
            return e.snapTarget;
        }

        public static implicit operator string(SnapTarget s)
        {
            if (s == null) return null;
            return s.entity.contentEntity.name;
        }

        public static implicit operator SnapTarget(string s)
        {
            // Empty names and names missing from Entity.ByName both yield null.
            if (string.IsNullOrEmpty(s)) return null;

            if (Entity.ByName.ContainsKey(s))
            {
                return Entity.ByName[s].snapTarget;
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

        /// <summary>
        /// Builds a label from the snap types, e.g. SnapTypes ["plug", "cable"] gives "snapTarget
        /// plug, cable"; with no types it is just "snapTarget".
        /// </summary>
        public string description
        {
            get
            {
                string desc = "snapTarget";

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
                if (_entity == null)
                {
                    EntityState state = GetComponent<EntityState>();
                    _entity = state.entity;
                }
                return _entity;
            }
        }

        /// <summary>
        /// Reads the object snapped here from the shared snappedTo relation, with this target's
        /// name on the target side. Assigning null clears links into this target; assigning an
        /// object links it directly, skipping the CanSnap check and GameEvent that Snap applies.
        /// </summary>
        public Snapable SnappedHere
        {
            get
            {
                return (Snapable)Content.snappedTo.SourceOf((string)this);
            }

            set
            {
                if (value != null)
                {
                    Content.snappedTo.Connect((string)value, (string)this);
                }
                else
                {
                    Content.snappedTo.DisconnectTarget((string)this);
                }
            }
        }

        public void ResetTargetPosition()
        {
            if (SnappedHere != null)
            {
                SnappedHere.ResetTargetPosition();
            }
        }

        public event SnapEvent Change;

        public bool SomethingAttached
        {
            get
            {
                return SnappedHere != null;
            }
        }

        /// <summary>
        /// Looks up the DropArea on the same GameObject and caches it. When none exists it logs an
        /// error and returns null, and because nothing is cached the lookup repeats on the next
        /// access.
        /// </summary>
        public DropArea dropArea
        {
            get
            {
                if (_dropArea == null)
                {
                    _dropArea = this.GetComponent<DropArea>();
                    if (_dropArea == null)
                    {
                        Debug.LogError("No DropArea present at " + this.name + " but SnapTarget requires it.");
                    }
                }
                return _dropArea;
            }
        }

        /// <summary>
        /// Drops are ignored while something is attached, and a hovered object takes precedence
        /// over the dragged one. The static CurrentInteractionHadSnapEvent flag is set before
        /// snapping, so another drop in the same interaction, or a drag that just caused an unsnap,
        /// does not snap while the flag stays true.
        /// </summary>
        public void HandleDrop(DropArea drop, Dragable drag)
        {
            if (SomethingAttached)
            {
                return;
            }

            Snapable snap = null;

            if (drop.hooveredBy != null)
            {
                snap = drop.hooveredBy.GetComponent<Snapable>();
            }
            else
            {
                snap = drag.GetComponent<Snapable>();
            }



            if (snap != null && !Snapable.CurrentInteractionHadSnapEvent)
            {
                Snapable.CurrentInteractionHadSnapEvent = true;
                Snap(snap, TriggerSnapEvent);
            }
        }

        public void TriggerUnSnap()
        {
            UnSnap(TriggerUnSnapEvent);
        }

        /// <summary>
        /// Subscribing here needs a DropArea on this GameObject; see dropArea.
        /// </summary>
        void Awake()
        {
            dropArea.Drop += HandleDrop;
        }


        /// <summary>
        /// The snapping object is not used, so every object snaps to the same world point:
        /// LocalSnapPosition converted from local space.
        /// </summary>
        public Vector3 SnapPosition(Snapable snap)
        {
            return transform.TransformPoint(LocalSnapPosition);
        }


        void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(transform.TransformPoint(LocalSnapPosition), 0.1f);
        }


        /// <summary>
        /// Rules, in order: an occupied target rejects; a target without types accepts anything; a
        /// typed target rejects an untyped object; otherwise MatchUtil.AnyMatching over both lists
        /// decides.
        /// </summary>
        public bool CanSnap(Snapable snapable)
        {
            if (SnappedHere != null)
            {
                return false;
            }

            if (SnapTypes == null || SnapTypes.Count == 0)
            {
                return true;
            }

            if (snapable.SnapTypes == null || snapable.SnapTypes.Count == 0)
            {
                return false;
            }

            if (!MatchUtil.AnyMatching(SnapTypes, snapable.SnapTypes))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reacts to a change in the snappedTo relation for this target. State and sound are
        /// applied only when Content.Instance exists. Change is raised either way, carrying the
        /// source object and a Connect or Disconnect type translated from the relation event.
        /// </summary>
        public void _HandleSnapToConnectionChange(ConnectionChangeEventData evtData)
        {
            Snapable snapable = (Snapable)evtData.source;
            if (LordaVel.Content.Instance != null)
            {
                if (evtData.eventType == ConnectionChangeEventData.EventType.Connect)
                {
                    // Only change if there is a different state to chnge to.
                    if (SnappedState != null)
                    { 
                        entity.currentEntityState = SnappedState;
                    }
                    // Everything okay play a sound.
                    // The object's sound wins over the target's; with neither, null is passed to
                    // play a default.
                    if (SuppressSnapSound || (snapable != null && snapable.SuppressSnapSound))
                    {
                        // Suppressed: no sound, but Change is still raised below.
                    }
                    else if (snapable != null && snapable.SnapSound != null)
                    {
                        LordaVel.Content.Instance.PlaySnapSound(snapable.SnapSound);
                    }
                    else if (SnapSound != null)
                    {
                        LordaVel.Content.Instance.PlaySnapSound(SnapSound);
                    }
                    else
                    {
                        LordaVel.Content.Instance.PlaySnapSound(null);
                    }
                }
                else
                {
                    // Only change if there is a different state to chnge to.
                    if (UnSnappedState != null)
                    {
                        entity.currentEntityState = UnSnappedState;
                    }
                    // Same precedence as for snapping, using the unsnap flags and clips.
                    if (SuppressUnSnapSound || (snapable != null && snapable.SuppressUnSnapSound))
                    {
                        // Suppressed: no sound, but Change is still raised below.
                    }
                    else if (snapable != null && snapable.UnSnapSound != null)
                    {
                        LordaVel.Content.Instance.PlayUnSnapSound(snapable.UnSnapSound);
                    }
                    else if (UnSnapSound != null)
                    {
                        LordaVel.Content.Instance.PlayUnSnapSound(UnSnapSound);
                    }
                    else
                    {
                        LordaVel.Content.Instance.PlayUnSnapSound(null);
                    }
                }
            }
            else
            {
                Debug.Log("INSTANCE is null?");
            }

            if (Change != null)
            {
                SnapEventData data = new SnapEventData();
                data.snapable = (Snapable)evtData.source;
                data.snapTarget = this;
                data.type = evtData.eventType == ConnectionChangeEventData.EventType.Connect ? SnapEventData.Type.Connect : SnapEventData.Type.Disconnect;

                Change(data);
            }
        }

        /// <summary>
        /// With triggering set, the snap is announced rather than applied. A rejected snap raises
        /// "combine"; an accepted one raises "snap" with a callback that re-enters Snap without
        /// triggering, so CanSnap is checked again before the relation is written.
        /// </summary>
        [Triggering("snap")]
        public void Snap(Snapable source, bool triggering = false)
        {
            if (!CanSnap(source))
            {
                if (triggering)
                {
                    new GameEvent("combine", (string)source, (string)this).Trigger();
                }
                return;
            }
            if (triggering)
            {
                new GameEvent("snap", (string)source, (string)this).Trigger(() => { this.Snap(source); });
            }
            else
            {
                Content.snappedTo.Connect((string)source, (string)this);
            }
        }

        /// <summary>
        /// Does nothing when empty. With triggering set, the snapped object's drag is paused while
        /// an "unsnap" GameEvent is raised. Its callback resumes the drag and re-enters UnSnap
        /// without triggering, which clears the links into this target.
        /// </summary>
        [Triggering("unsnap")]
        public void UnSnap(bool triggering = false)
        {
            if (SnappedHere == null)
            {
                return;
            }
            if (triggering)
            {
                SnappedHere.dragable.PauseDrag();
                new GameEvent("unsnap", (string)this, (string)SnappedHere).Trigger(
                    () => {
                        SnappedHere.dragable.ResumeDrag(); this.UnSnap();
                    }
                );
            }
            else
            {
                Debug.Log("Disconnecting " + (string)this);
                Content.snappedTo.DisconnectTarget((string)this);
            }
        }

        /// <summary>
        /// With SyncSnapped, the snapped object is re-placed every frame after Update, so it
        /// follows this target as it moves.
        /// </summary>
        void LateUpdate()
        {
            if (SyncSnapped && SnappedHere != null)
            {
                SnappedHere.ResetTargetPosition();
            }
        }
    }

    /// <summary>
    /// Payload of the Change events on both SnapTarget and Snapable, naming both sides and whether
    /// they joined or separated.
    /// </summary>
    public class SnapEventData
    {
        public enum Type
        {
            Connect, Disconnect
        }

        public Snapable snapable;
        public SnapTarget snapTarget;
        public Type type;
    }
}
