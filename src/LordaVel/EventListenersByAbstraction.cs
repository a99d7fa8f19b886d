/*
 * Orders event listeners by descending priority, so 197 sorts ahead of 100.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel {
    public class EventListenersByAbstraction : IComparer<IEventListener> {
        public int Compare(IEventListener a, IEventListener b) {
            return b.priority - a.priority;
        }
    }
}
