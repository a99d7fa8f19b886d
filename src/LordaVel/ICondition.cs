using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// Basic condition item, the foundation of if-Blocks
  /// </summary>
  public interface ICondition {
    /// <summary>
    /// Implementers expose a name and a read-only check result.
    /// </summary>
    string name {get;}
    bool check {get;}
  }
}
