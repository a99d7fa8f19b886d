using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// A basic interface for Entity behaviours
  /// </summary>
  public interface IEntityBehaviour {
    /// <summary>
    /// All three members are getters only, and implementers decide what they return.
    /// </summary>
    string description {get;}
		MonoBehaviour component { get; }
		Entity entity {get;}
  }
}
