namespace LordaVel {
  /// <summary>
  /// End result of the gesture detection system
  /// </summary>
  public enum GestureDectectionState {
		/// <summary>
		/// NotInitalized is 0, so a field left at its default reads as NotInitalized.
		/// </summary>
		NotInitalized,
		Undediced,
		DecidedTrue,
		DecidedFalse,
		Finished
  }
}
