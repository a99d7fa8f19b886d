using System;

namespace LordaVel {
  /// <summary>
  /// Something a listener, a flow start or an entity can play: flow elements, dialogues, audio effects
  /// </summary>
  public interface IPlayable {
    string name {get;}
    /// <summary>
    /// Returns whether playing started; doAfter runs when it ends.
    /// </summary>
    bool Play (Action doAfter = null);
    bool isPlaying {get;}
  }
}
