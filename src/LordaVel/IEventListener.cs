/*
 * Defines what an event listener exposes: the GameEvent it holds, Listen and Matches calls taking
 * a GameEvent, an active flag with Enable and Disable, a priority, and its GameObject.
 */
using System;
using UnityEngine;

namespace LordaVel {
  /// <summary>
  /// An interface for all event listeners
  /// </summary>
  public interface IEventListener {
    string name {get;}
    GameEvent Event { get; set; }
    bool Listen (GameEvent evt, System.Action _doAfter = null);
    bool Matches (GameEvent evt);
    bool isActive {
      get; set;
    }
    int priority { get; }

    void Enable ();
    void Disable ();
    bool listenerRelevant { get; }
    GameObject gameObject {get;}
  }
}
