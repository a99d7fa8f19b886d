/*
 * Defines an entity behaviour that judges gestures from pointer events through a start, detect and
 * stop sequence on PointerEventData, with Detect and CurrentState both reporting a
 * GestureDectectionState.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// Gesture detector component interface
  /// </summary>
  public interface IGestureDetector : IEntityBehaviour {
		bool GestureEnabled {get;set;}
		void StartDetection (PointerEventData evtData);
		GestureDectectionState Detect (PointerEventData evtData);
		void StopDetection (PointerEventData evtData);
		GestureDectectionState CurrentState { get; }
		bool ExposeToSnapped { get; }
  }
}
