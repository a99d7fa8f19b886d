using UnityEngine;

namespace LordaVel {
  /// <summary>
  /// An interface element placed on screen next to its target by a ScreenUIFollow in its parents
  /// </summary>
  public interface IUIFollowElement {
    GameObject gameObject {get;}
    /// <summary>
    /// The direction of the arrow pointing from the element to its target.
    /// </summary>
    UIFollowElementArrowDirection CurrentArrowDirection {get; set;}
  }
}
