using UnityEngine;

namespace LordaVel {
  /// <summary>
  /// A delegate for dialogue ended event
  /// </summary>
  public delegate void DialogueEndedEvent(DialogueEndedEventData evtData);

}
