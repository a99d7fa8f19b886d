using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
  /// <summary>
  /// A simple test runner interface for tests to implement
  /// </summary>
  public interface IEvilTestRunner {
    /// <summary>
    /// Implementers expose the simulated pointer event and whether it is down or up.
    /// </summary>
    void UpdateSimulatedPointer();
    PointerEventData currentPointerEvent {get;}
    bool currentPointerEventIsDown {get;}
    bool currentPointerEventIsUp {get;}
    bool testRunning {get;}
  }
}
