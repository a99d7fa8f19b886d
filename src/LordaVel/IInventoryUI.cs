using LordaVel.Scripting;

namespace LordaVel {
  /// <summary>
  /// An interface element holding items
  /// </summary>
  public interface IInventoryUI : IInterfaceElement {
    void Add (ContentEntity item);
    void Remove (ContentEntity item);
    bool Contains (ContentEntity item);
    bool hasCapacity {get;}
    ContentEntity selected {get;}
    /// <summary>
    /// A task that changes this inventory.
    /// </summary>
    ChangeInvetory Do {get;}
  }
}
