/*
 * A MonoBehaviour node in a flow graph built from the transform hierarchy and from FlowConnector
 * inputs and outputs. Play waits until Content.FlowLock is released, then runs every other
 * IPlayable on the same GameObject one after another in a coroutine, and then starts the child
 * elements its inputs lead to. Leave waits until the element and its playables are done and the
 * lock is off, then deactivates a Quest and plays the elements reached from the exit or from the
 * outputs. Parent and depth are read from the hierarchy and cached on first use, and the
 * GetConnected family walks connectors to collect components of a given type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LordaVel
{
    public class FlowElement : MonoBehaviour, IPlayable
    {
        [SerializeField] private bool _active;
        [SerializeField] public List<FlowConnector> Inputs = new List<FlowConnector>();
        [SerializeField] public List<FlowConnector> Outputs = new List<FlowConnector>();

        public bool active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
            }
        }

        /// <summary>
        /// -1 means not yet computed. The value is cached on first read, so reparenting afterwards
        /// doesn't change it. A root is 0, its child 1, its grandchild 2.
        /// </summary>
        private int _nestedness = -1;

        public int nestedness
        {
            get
            {
                if (_nestedness == -1)
                {
                    if (parent != null)
                    {
                        _nestedness = parent.nestedness+1;
                    }
                    else
                    {
                        _nestedness = 0;
                    }
                }
                return _nestedness;
            }
        }

        /// <summary>
        /// Returns false and does nothing if the element or any of its playables is already
        /// playing. Otherwise it marks itself playing, activates a Quest on the same object, starts
        /// the coroutine and returns at once, before the playables finish.
        /// </summary>
        public bool Play(Action doAfter = null)
        {
            if (isPlaying)
                return false;
            Debug.Log("Playing Flow Element " + HierarchyUtil.FullHierarchyPath(gameObject));
            _selfIsPlaying = true;
            var q = GetComponent<Quest>();
            if (q != null)
            {
                q.Activate(true);
            }

            StartCoroutine(RunPlayablesCoroutine(doAfter));
            return true;
        }

        /// <summary>
        /// Climbs from other while other is deeper than this one. With this at depth 1 and other at
        /// depth 3, it checks the parents at depth 2 and depth 1. The result is false when other is
        /// this element or is no deeper.
        /// </summary>
        public bool IsAncestorOf(FlowElement other)
        {
            if (other == null)
                return false;
            while (nestedness < other.nestedness)
            {
                if (other.parent == this)
                    return true;
                other = other.parent;
            }
            return false;
        }
        
        /// <summary>
        /// An input counts only if some linked connector belongs to an element at this depth or
        /// shallower, so links from deeper elements, such as children, are ignored.
        /// </summary>
        public bool InputConnected
        {
            get
            {
                if (Inputs.Count == 0)
                    return false;
                foreach (var inp in Inputs)
                {
                    foreach (var con in inp.Connected)
                    {
                        if (con.parent.nestedness <= nestedness)
                            return true;
                    }
                }
                return false;
            }
        }

        private bool _selfIsPlaying;

        /// <summary>
        /// The list of playables includes this component itself, and it is skipped here because
        /// asking its own isPlaying would recurse forever.
        /// </summary>
        public bool isPlaying
        {
            get
            {
                if (_selfIsPlaying)
                    return true;
                foreach (var playable in playables)
                {
                    if (playable == (IPlayable) this)
                        continue;
                    if (playable.isPlaying)
                        return true;
                }
                return false;
            }
        }

        private List<IPlayable> _playables;

        /// <summary>
        /// Filled once on first read and includes this FlowElement, so components added later are
        /// not seen.
        /// </summary>
        private List<IPlayable>  playables
        {
            get
            {
                if (_playables == null)
                {
                    _playables = new List<IPlayable>();
                    GetComponents<IPlayable>(_playables);
                }
                return _playables;
            }
        }

        /// <summary>
        /// Each playable gets a callback that sets isDone, and the loop checks it once per frame.
        /// Playables therefore run strictly in order, and one that never calls back keeps the loop
        /// waiting.
        /// </summary>
        private IEnumerator RunPlayablesCoroutine(Action doAfter = null)
        {
            while (Content.FlowLock.IsLocked)
            {
                yield return null;
            }
            foreach (var playable in playables)
            {
                if (playable == (IPlayable) this)
                    continue;
                var isDone = false;
                playable.Play(() => { isDone = true; });
                while (!isDone)
                {
                    yield return null;
                }
            }

            // Children are started without waiting for them; doAfter then fires and the own flag
            // clears, though isPlaying can stay true through the playables.
            foreach (var child in GetConnectedChildren<FlowElement>())
            {
                child.Play();
            }

            if (doAfter != null)
                doAfter.Invoke();
            _selfIsPlaying = false;
        }

        private FlowElement _parent;
        private bool _checkedParent;

        /// <summary>
        /// _checkedParent lets a missing parent be cached as well, so a root does only one lookup
        /// on transform.parent.
        /// </summary>
        public FlowElement parent
        {
            get
            {
                if (_parent == null && !_checkedParent)
                {
                    _parent = transform.parent != null ? transform.parent.GetComponent<FlowElement>() : null;
                    _checkedParent = true;
                }
                return _parent;
            }
        }

        private bool isWaiting;

        /// <summary>
        /// isWaiting drops further Leave calls while a wait is pending. The loop waits frame by
        /// frame until nothing is playing and the flow lock is off.
        /// </summary>
        IEnumerator WaitToLeaveCoroutine(FlowConnector exit)
        {
            if (isWaiting)
                yield break;
            isWaiting = true;
            while (isPlaying || Content.FlowLock)
            {
                yield return null;
            }
            var q = GetComponent<Quest>();
            if (q != null && q.active)
            {
                q.Deactivate();
            }
            FlowElement[] next = null;
            // stopAtExit is false here, so when an output leads to the parent's exit the search
            // continues from the parent.
            if (exit != null)
            {
                next = exit.GetConnected<FlowElement>(null, false);
            }else
            {
                next = this.GetConnected<FlowElement>(null, false);
            }
            foreach (var n in next ?? new FlowElement[0])
            {
                n.Play();
            }
            isWaiting = false;
        }
        
        [NonSerialized] public Rect rect;

        public void Leave(FlowConnector exit)
        {
            StartCoroutine(WaitToLeaveCoroutine(exit));
        }

        /// <summary>
        /// Components on this object take priority; connected elements are searched only when there
        /// are none, since GetComponents returns an empty array then.
        /// </summary>
        public T[] GetHereOrConnected<T>(Action<FlowElement> triggerOnEnd = null, bool stopAtExit = true)
        {
            var here = GetComponents<T>();
            if (here == null || here.Length == 0)
                return this.GetConnected<T>(triggerOnEnd);
            return here;
        }

        /// <summary>
        /// When stopAtExit is false and this element leads to the parent's exit, the search
        /// restarts from the parent and skips this element's own outputs. Otherwise each output's
        /// results are appended in order, duplicates included.
        /// </summary>
        public T[] GetConnected<T>(Action<FlowElement> onExit = null, bool stopAtExit = true)
        {
            FlowConnector exit = null;
            if (!stopAtExit && parent != null && ConnectedToExit(out exit))
            {
                return parent.GetConnected<T>(onExit, stopAtExit);
            }
            List<T> found = new List<T>();
            foreach (FlowConnector output in Outputs)
            {
                var newFound = output.GetConnected<T>(onExit, stopAtExit);
                if (newFound != null && newFound.Length > 0)
                {
                    found.AddRange(newFound);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Searches from the inputs, which lead into the element's children.
        /// </summary>
        public T[] GetConnectedChildren<T>(Action<FlowElement> onExit = null, bool stopAtExit = true)
        {
            List<T> found = new List<T>();
            foreach (var input in Inputs)
            {
                var newFound = input.GetConnectedChildren<T>(onExit, stopAtExit);
                if (newFound != null && newFound.Length > 0)
                {
                    found.AddRange(newFound);
                }
            }
            return found.ToArray();
        }
        
        /// <summary>
        /// Builds a list without duplicates, in this order: the parent's next items when this
        /// element leads to a parent exit, then the children entered through each output's linked
        /// connectors, then what the outputs reach directly with stopAtExit true. The parent call
        /// uses default arguments.
        /// </summary>
        public T[] GetNext<T>(Action<FlowElement> onExit = null, bool stopAtExit = true)
        {
            List<T> found = new List<T>();
            FlowConnector exit = null;
            if (parent != null && ConnectedToExit(out exit))
            {
                var parentNext = parent.GetNext<T>();
                if (parentNext != null && parentNext.Length > 0)
                {
                    foreach (var t in parentNext)
                    {
                        if (!found.Contains(t))
                            found.Add(t);
                    }
                }
            }
            foreach (var output in Outputs)
            {
                foreach (var conn in output.Connected)
                {
                    var newFound = conn.GetConnectedChildren<T>(onExit, stopAtExit);
                    if (newFound != null && newFound.Length > 0)
                    {
                        foreach (var t in newFound)
                        {
                            if (!found.Contains(t))
                                found.Add(t);
                        }
                    }
                }
            }
            foreach (var output in Outputs)
            {
                var newFound = output.GetConnected<T>(onExit, true);
                if (newFound != null && newFound.Length > 0)
                {
                    foreach (var t in newFound)
                    {
                        if (!found.Contains(t))
                            found.Add(t);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// An exit is an output whose conditions hold and that links to an Output-direction
        /// connector owned by this element's own parent. The first match wins; exit stays null when
        /// the result is false.
        /// </summary>
        public bool ConnectedToExit(out FlowConnector exit)
        {
            exit = null;
            foreach (var output in Outputs)
            {
                if (output.conditionsMeet)
                {
                    foreach (var conn in output.Connected)
                    {
                        if (conn.Direction == FlowConnector.ConnectionType.Output && conn.parent == parent)
                        {
                            exit = conn;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gives IPlayable the Unity object's name.
        /// </summary>
        string IPlayable.name
        {
            get { return name; }
        }
    }
}
