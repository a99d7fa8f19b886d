using UnityEngine;
using LordaVel.Scripting;

namespace LordaVel {
  /// <summary>
  /// An interface element Content finds by name: shown, hidden, saved and restored
  /// </summary>
  public interface IInterfaceElement {
    string name {get;}
    GameObject gameObject {get;}
    bool visible {get; set;}
    void Show (bool animate = false);
    void Hide (bool animate = false);
    /// <summary>
    /// The state saved with the game and restored on load.
    /// </summary>
    _InterfaceState state {get; set;}
    event UIChangeVisibility VisibilityChange;
    void ClearEventListeners ();
    void Highlight ();
    /// <summary>
    /// Called on a click into the room, for elements that close when the player walks.
    /// </summary>
    void HideOnMovement (AreaClickEventData data);
    bool disableOnRoomChange {get;}
    bool preventMovementBeforeHiding {get;}
    /// <summary>
    /// A task that shows this element.
    /// </summary>
    ChangeUIElement DoShow {get;}
  }
}
