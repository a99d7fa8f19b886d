using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// An extra list element for the dropdown in Behaviours
  /// </summary>
  public interface IExtraDialougeSupplier  {
		/// <summary>
		/// An extra dropdown entry only has to provide a read-only name.
		/// </summary>
		string name {get;}
  }
}
