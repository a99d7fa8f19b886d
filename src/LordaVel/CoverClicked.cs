using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// A delegate for area click events
  /// </summary>
  public delegate void AreaClickEvent (AreaClickEventData data);

  /// <summary>
  /// A delegate for a clicked conver
  /// </summary>
  public delegate void CoverClicked(CoverClickedData data);
}
