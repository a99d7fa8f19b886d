using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// A simple interface for all default behaviours
  /// </summary>
  public interface IDefaultAction {
    void DefaultAction ();
    bool actionActive {get;}
    string description {get;}
    /// <summary>
    /// component gives callers the MonoBehaviour behind this interface.
    /// </summary>
    MonoBehaviour component {get;}
  }
}
