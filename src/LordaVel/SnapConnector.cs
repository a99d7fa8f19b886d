/*
 * Mirrors snaps onto a named connection relation. A connector on the snap-target side listens for
 * its snap target's Change event. When an object snaps there, it links the two entities by name in
 * Connections.ByName[ConnectionType], using the first connector on that object that has the same
 * ConnectionType and a compatible direction. On disconnect it removes that link and forgets the
 * partner. Start replays a connect for an object that is already snapped when the scene starts.
 */
using System;
using UnityEngine;
using Spine;

namespace LordaVel
{
    public class SnapConnector : MonoBehaviour
    {
        public enum Direction
        {
            Input, BiDirectional, Output
        }


        Entity _entity;

        /// <summary>
        /// Resolves the Entity on this GameObject, falling back to the one referenced by an
        /// EntityState component. It returns null when neither exists and retries on every access
        /// until one is found.
        /// </summary>
        public Entity entity {
            get
            {
                if (_entity == null)
                {
                    _entity = GetComponent<Entity>();
                }
                if (_entity == null)
                {
                    EntityState state = GetComponent<EntityState>();
                    if (state != null)
                    { 
                        _entity = state.entity;
                    }
                }
                
                return _entity;
            }
        }

        /// <summary>
        /// Partner connector chosen at the last connect; null when nothing is linked, which makes a
        /// later disconnect a no-op.
        /// </summary>
        SnapConnector connected;

        public Direction direction = Direction.BiDirectional;
        public string ConnectionType = "poweredBy";

        /// <summary>
        /// Subscribing first and then building a Connect event by hand means an object snapped
        /// before Start is linked just like one snapped later.
        /// </summary>
        void Start()
        {
            if (entity.snapTarget != null)
            {
                entity.snapTarget.Change += HandleSnap;
                if (entity.snapTarget.SnappedHere != null)
                {
                    SnapEventData evtData = new SnapEventData();
                    evtData.snapable = entity.snapTarget.SnappedHere;
                    evtData.snapTarget = entity.snapTarget;
                    evtData.type = SnapEventData.Type.Connect;

                    HandleSnap(evtData);
                }
            }
        }

        public void HandleSnap(SnapEventData evtData)
        {
            if (evtData.type == SnapEventData.Type.Connect)
            {
                SnapConnector[] connectors = evtData.snapable.GetComponents<SnapConnector>();

                foreach (SnapConnector connector in connectors)
                {
                    if (connector.ConnectionType == ConnectionType)
                    {
                        // This side receives: Input pairs with Output or BiDirectional, and
                        // BiDirectional pairs with Output, so the snap target's name is passed
                        // first. Two BiDirectional connectors, or two with the same direction,
                        // never match, so no link is made.
                        if (direction == Direction.Input && (
                            connector.direction == Direction.Output || connector.direction == Direction.BiDirectional)
                             ||
                             direction == Direction.BiDirectional &&
                             connector.direction == Direction.Output)
                        {
                            Connections.ByName[ConnectionType].Connect((string)evtData.snapTarget, (string)evtData.snapable);
                            connected = connector;
                            // Only the first compatible connector on the snapped object is linked.
                            break;
                        }
                        else if (
                            direction == Direction.Output && (
                            connector.direction == Direction.Input || connector.direction == Direction.BiDirectional)
                             ||
                             direction == Direction.BiDirectional &&
                             connector.direction == Direction.Input)
                        {
                            // Mirror case where this side supplies, so the snapped object's name
                            // goes first, e.g. Output here with Input on the object.
                            Connections.ByName[ConnectionType].Connect((string)evtData.snapable, (string)evtData.snapTarget);
                            connected = connector;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (connected == null)
                {
                    return;
                }
                // Picks the name that was passed first at connect time: this entity when this side
                // received, otherwise the partner's entity.
                if (direction == Direction.Input || connected.direction == Direction.Output)
                {
                    Connections.ByName[ConnectionType].DisconnectSource((string)entity);
                }
                else
                {
                    Connections.ByName[ConnectionType].DisconnectSource((string)connected.entity);
                }
                connected = null;
            }

        }

        /// <summary>
        /// Draws a line to the entity stored as poweredBy, green when IsPowered is true and red
        /// otherwise.
        /// </summary>
        void OnDrawGizmos()
        {
            if (entity != null && entity.contentEntity != null)
            {
                ContentEntity poweredBy = (ContentEntity)entity.contentEntity.poweredBy;
                if (poweredBy != null)
                {
                    Gizmos.color = entity.contentEntity.IsPowered ? Color.green : Color.red;
                    Gizmos.DrawLine(transform.position, poweredBy.position);
                }
            }
        }
    }
}
