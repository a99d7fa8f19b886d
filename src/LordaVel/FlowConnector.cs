/*
 * Connects sockets of flow elements and walks those links to gather components of type T. An input
 * socket whose conditions hold hands over to its element's GetHereOrConnected. An output socket
 * follows each link recursively, reporting exits from the enclosing element through onExit and,
 * unless stopAtExit is set, carrying on past them. All attached ICondition components must pass
 * before a socket yields anything.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LordaVel.Scripting;

namespace LordaVel
{
    public class FlowConnector : MonoBehaviour
    {
        public ConnectionType Direction;

        public int Index;

        private FlowElement _parent;

        public FlowElement parent
        {
            get
            {
                if (_parent == null)
                {
                    // Looks on the transform parent, not on this object; a null result is not
                    // cached, so the lookup repeats until it finds one.
                    _parent = transform.parent.GetComponent<FlowElement>();
                }

                return _parent;
            }
        }

        [SerializeField]
        public List<FlowConnector> Connected = new List<FlowConnector>();

        public enum ConnectionType
        {
            Input,
            Output
        }

        private ICondition[] _conditions;

        private ICondition[] conditions
        {
            get
            {
                if (_conditions == null)
                { _conditions = GetComponents<ICondition>(); }
                return _conditions;
            }
        }

        public bool conditionsMeet
        {
            get
            {
                foreach (ICondition c in conditions)
                {
                    if (!(c.check))
                    { return false; }
                }

                // With no conditions attached, the socket counts as open.
                return true;
            }
        }

        public T[] GetConnectedChildren<T>(Action<FlowElement> onExit = null, bool stopAtExit = true)
        {
            List<T> l = new List<T>();

            foreach (FlowConnector c in Connected)
            {
                // Only follows links into sockets whose element sits directly inside this
                // connector's element.
                if (c.parent.parent != parent) { continue; }

                T[] reached = c.GetConnected<T>(onExit, stopAtExit);

                if (reached != null && reached.Length > 0)
                {
                    l.AddRange(reached);
                }
            }

            return l.ToArray();
        }

        public T[] GetConnected<T>(Action<FlowElement> onExit = null, bool stopAtExit = true)
        {
            // InputSocket
            if (Direction == FlowConnector.ConnectionType.Input
                && conditionsMeet)
            {
                return parent.GetHereOrConnected<T>();
            }
            // OutputSocket
            else if (Direction == FlowConnector.ConnectionType.Output
                && conditionsMeet)
            {
                List<T> l = new List<T>();

                foreach (FlowConnector c in Connected)
                {
                    // If connected Output-Socket
                    //	(connected to the EXIT of the diagram)
                    if (c.Direction == FlowConnector.ConnectionType.Output)
                    {
                        // onExit fires only when the linked output socket belongs to the element
                        // enclosing this one.
                        if (onExit != null && c.parent == parent.parent)
                        {
                            onExit(parent.parent);
                        }

                        if (stopAtExit)
                        { continue; }

                        foreach (FlowConnector c2 in c.Connected)
                        {
                            if (c2.Direction == FlowConnector.ConnectionType.Input)
                            {
                                // Input sockets reached past the exit are walked with default
                                // arguments, so neither onExit nor stopAtExit carries over.
                                T[] reachedPastExit = c2.GetConnected<T>();

                                if (reachedPastExit != null && reachedPastExit.Length > 0)
                                {
                                    l.AddRange(reachedPastExit);
                                }
                            }
                            else if (c2.Direction == FlowConnector.ConnectionType.Output
                                && c2.parent.nestedness < parent.nestedness) // lower
                            {
                                // Output sockets at shallower nesting keep the caller's onExit and
                                // stopAtExit.
                                T[] reachedPastExit = c2.GetConnected<T>(onExit, stopAtExit);

                                if (reachedPastExit != null && reachedPastExit.Length > 0)
                                {
                                    l.AddRange(reachedPastExit);
                                }
                            }
                        }
                    }

                    // If connected Input-Socket
                    //	(connected "DOWN" the hierarchy or "ACROSS" in the same level)
                    T[] reached = c.GetConnected<T>();

                    // This point is also reached for output links when stopAtExit is false; the
                    // call above used default arguments.
                    if (reached != null && reached.Length > 0)
                    {
                        l.AddRange(reached);
                    }
                }

                return l.ToArray();
            }

            // Null means the socket's conditions failed; callers treat it like an empty result.
            return null;
        }
    }
}
