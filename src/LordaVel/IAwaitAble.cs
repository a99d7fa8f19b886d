using System;
using UnityEngine;

namespace LordaVel {
  /// <summary>
  /// Callable action definition
  /// </summary>
  public interface IAwaitAble {

		/// <summary>
		/// StartAction has only a getter, so implementers supply the action to invoke.
		/// </summary>
		Action StartAction {get;}
    /// <summary>
    /// IsWaiting wants a simple yes->keep waiting/no-> you're done
    /// </summary>
    /// <returns>A <see cref="CheckFunction"/>.</returns>
    CheckFunction IsWaiting { get; }
  }
}
