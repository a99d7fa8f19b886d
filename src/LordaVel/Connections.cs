/*
 * Tracks named links between string sources and targets, and raises an event each time a link is
 * made or broken. Each named set is entered in a shared static dictionary, which lets ClearAll
 * empty every set at once. OneToOneConnections allows one target per source and one source per
 * target, while ManyToOneConnections lets many sources share a target. Both keep a forward and a
 * reverse dictionary in step. Connect first removes any link the new one would conflict with, so
 * listeners receive those Disconnect events before the Connect.
 */
using System;
using System.Collections.Generic;

namespace LordaVel
{
    public abstract class Connections
    {


        /// <summary>
        /// Registry of named sets, filled and emptied only by the name setter.
        /// </summary>
        public static Dictionary<string, Connections> ByName = new Dictionary<string, Connections>();

        
        private string _name;
        public abstract void Clear();

        public string name
        {
            get
            {
                return _name;
            }
            // Renaming moves the registry entry from the old name to the new one, and null or
            // empty names are left out of it. Two sets can't share a name, because Dictionary.Add
            // throws when the name is already registered.
            set
            {
                if (!String.IsNullOrEmpty(_name))
                    ByName.Remove(_name);
                _name = value;
                if (!String.IsNullOrEmpty(_name))
                    ByName.Add(_name, this);
            }
        }
        /// <summary>
        /// Empties the links of every registered set but keeps the registrations; the Clear
        /// overrides raise no Disconnect events.
        /// </summary>
        public static void ClearAll()
        {
            foreach (var cons in ByName.Values)
            {
                cons.Clear();
            }
        }

        public abstract string this[string source]
        {
            get;
        }

        public abstract void ForEach(Action<string, string> action);

        public event ConnectionChange ChangeConnection;

        protected virtual void OnChangeConnection(ConnectionChangeEventData evtData)
        {
            // The handler list is copied to a local first, so a handler removed between the null
            // check and the call can't make the call fail.
            var eve = ChangeConnection;
            if (eve != null) eve(evtData);
        }

        public abstract void DisconnectSource(string source);
        public abstract void DisconnectTarget(string target);
        public abstract void Connect(string source, string target);
        public abstract bool Connected(string source, string target);
    }
    public class OneToOneConnections : Connections
    {
        /// <summary>
        /// The two maps mirror each other: each pair is stored in both, so either end of a link can
        /// be found and removed with one lookup.
        /// </summary>
        Dictionary<string, string> SourceToTarget = new Dictionary<string, string>();
        Dictionary<string, string> TargetToSource = new Dictionary<string, string>();

        public OneToOneConnections()
        {
            
        }

        public OneToOneConnections(string name)
        {
            this.name = name;
        }
        
        public override void Clear()
        {
            SourceToTarget.Clear();
            TargetToSource.Clear();
        }
        
        public override string this[string source]
        {
            get
            {
                if (!SourceToTarget.ContainsKey(source))
                {
                    return null;
                }
                return SourceToTarget[source];
            }
        }

        public override void ForEach(Action<string, string> action)
        {
            if (action != null)
            {
                foreach (var kvp in SourceToTarget)
                {
                    action(kvp.Key, kvp.Value);
                }
            }
        }
        
        public string SourceOf(string target)
        {
            // Null or empty input returns null without a dictionary lookup, unlike the indexer.
            if (string.IsNullOrEmpty(target) || !TargetToSource.ContainsKey(target))
            {
                return null;
            }
            return TargetToSource[target];
        }
        
        public string TargetOf(string source)
        {
            if (string.IsNullOrEmpty(source) || !SourceToTarget.ContainsKey(source))
            {
                return null;
            }
            return SourceToTarget[source];
        }

        /// <summary>
        /// The event data is filled before the entries are removed, since the target is read from
        /// the map. The event is raised only after both maps are updated, so handlers already see
        /// the link gone.
        /// </summary>
        public override void DisconnectSource(string source)
        {
            if (SourceToTarget.ContainsKey(source))
            {
                var evtData = new ConnectionChangeEventData();
                evtData.eventType = ConnectionChangeEventData.EventType.Disconnect;
                evtData.connectionType = name;
                evtData.source = source;
                evtData.target = SourceToTarget[source];
                TargetToSource.Remove(SourceToTarget[source]);
                SourceToTarget.Remove(source);
                OnChangeConnection(evtData);
            }
        }

        public override void DisconnectTarget(string target)
        {
            if (TargetToSource.ContainsKey(target))
            {
                var evtData = new ConnectionChangeEventData();
                evtData.eventType = ConnectionChangeEventData.EventType.Disconnect;
                evtData.connectionType = name;
                evtData.source = TargetToSource[target];
                evtData.target = target;
                SourceToTarget.Remove(TargetToSource[target]);
                TargetToSource.Remove(target);
                OnChangeConnection(evtData);
            }
        }

        /// <summary>
        /// Empty names, a link to itself, or an existing identical link change nothing and raise
        /// nothing. With A→X and B→Y, Connect(A, Y) removes A→X, then DisconnectTarget(Y) removes
        /// B→Y, then stores A→Y, raising two Disconnects followed by one Connect.
        /// </summary>
        public override void Connect(string source, string target)
        {
            if (String.IsNullOrEmpty(source) || String.IsNullOrEmpty(target) || source == target)
                return;
            if (SourceToTarget.ContainsKey(source))
            {
                if (SourceToTarget[source] == target)
                    return;
                DisconnectSource(source);
            }
            DisconnectTarget(target);

            var evtData = new ConnectionChangeEventData();
            evtData.eventType = ConnectionChangeEventData.EventType.Connect;
            evtData.connectionType = name;
            evtData.source = source;
            evtData.target = target;
            SourceToTarget[source] = target;
            // A target's link to another source was dropped above, raising its Disconnect.
            TargetToSource[target] = source;
            OnChangeConnection(evtData);
        }
        
        public override bool Connected(string source, string target)
        {
            return SourceToTarget.ContainsKey(source) && SourceToTarget[source] == target;
        }
    }


    public class ManyToOneConnections : Connections
    {
        Dictionary<string, string> SourceToTarget = new Dictionary<string, string>();
        /// <summary>
        /// Each target maps to the list of its sources. DisconnectSource leaves a target's list in
        /// place even after it becomes empty, while DisconnectTarget removes the whole entry.
        /// </summary>
        Dictionary<string, List<string>> TargetToSource = new Dictionary<string, List<string>>();

        public ManyToOneConnections()
        {
            
        }

        public ManyToOneConnections(string name)
        {
            this.name = name;
        }
        
        public override void Clear()
        {
            SourceToTarget.Clear();
            TargetToSource.Clear();
        }
        
        public override string this[string source]
        {
            get
            {
                if (!SourceToTarget.ContainsKey(source))
                {
                    return null;
                }
                return SourceToTarget[source];
            }
        }

        public override void ForEach(Action<string, string> action)
        {
            if (action != null)
            {
                foreach (var kvp in SourceToTarget)
                {
                    action(kvp.Key, kvp.Value);
                }
            }
        }
        
        /// <summary>
        /// Returns the stored list itself, so it reflects later changes. Returns null rather than
        /// an empty sequence when the target has no entry.
        /// </summary>
        public IEnumerable<string> SourcesOf(string target)
        {
            if (string.IsNullOrEmpty(target) || !TargetToSource.ContainsKey(target))
            {
                return null;
            }
            return TargetToSource[target];
        }
        
        public string TargetOf(string source)
        {
            if (string.IsNullOrEmpty(source) || !SourceToTarget.ContainsKey(source))
            {
                return null;
            }
            return SourceToTarget[source];
        }

        public override void DisconnectSource(string source)
        {
            if (SourceToTarget.ContainsKey(source))
            {
                var evtData = new ConnectionChangeEventData();
                evtData.eventType = ConnectionChangeEventData.EventType.Disconnect;
                evtData.connectionType = name;
                evtData.source = source;
                evtData.target = SourceToTarget[source];
                SourceToTarget.Remove(evtData.source);
                TargetToSource[evtData.target].Remove(evtData.source);
                OnChangeConnection(evtData);
            }
        }

        public override void DisconnectTarget(string target)
        {
            if (TargetToSource.ContainsKey(target))
            {
                // Loops over a copy because the body removes items from the stored list, and
                // changing a list while enumerating it throws. One Disconnect is raised per source
                // before the target's entry is removed.
                foreach (var source in new List<string>(TargetToSource[target]))
                {
                    var evtData = new ConnectionChangeEventData();
                    evtData.eventType = ConnectionChangeEventData.EventType.Disconnect;
                    evtData.connectionType = name;
                    evtData.source = source;
                    evtData.target = target;
                    TargetToSource[evtData.target].Remove(evtData.source);
                    SourceToTarget.Remove(source);
                    OnChangeConnection(evtData);
                }
                TargetToSource.Remove(target);
            }
        }

        /// <summary>
        /// Unlike the one-to-one version, the target keeps its other sources, and only this
        /// source's earlier link is dropped. With A→X, Connect(B, X) just adds B to X's list, while
        /// Connect(A, Y) raises Disconnect A→X and then Connect A→Y.
        /// </summary>
        public override void Connect(string source, string target)
        {
            if (String.IsNullOrEmpty(source) || String.IsNullOrEmpty(target) || source == target)
                return;
            if (SourceToTarget.ContainsKey(source))
            {
                if (SourceToTarget[source] == target)
                    return;
                DisconnectSource(source);
            }

            var evtData = new ConnectionChangeEventData();
            evtData.eventType = ConnectionChangeEventData.EventType.Connect;
            evtData.connectionType = name;
            evtData.source = source;
            evtData.target = target;
            SourceToTarget[source] = target;
            // A target's source list is created the first time something connects to it.
            if (!TargetToSource.ContainsKey(target))
            {
                TargetToSource.Add(target, new List<string>());
            }
            TargetToSource[target].Add(source);
            OnChangeConnection(evtData);
        }
        
        public override bool Connected(string source, string target)
        {
            return SourceToTarget.ContainsKey(source) && SourceToTarget[source] == target;
        }
    }
}
