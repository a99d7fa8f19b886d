namespace LordaVel {
	/// <summary>
	/// A delegate for room change events
	/// </summary>
	public delegate void ChangeRoomEvent (ChangeRoomEventData data);

	/// <summary>
	/// The stages of a room change
	/// </summary>
	public enum ChangeRoomEventType {
		/// <summary>
		/// Underlying values follow declaration order, from BeforeChange = 0 to AfterChange = 5.
		/// </summary>
		BeforeChange,
		AfterFadeOut,
		BeforePlacing,
		AfterPlacing,
		AfterFadeIn,
		AfterChange
	}
}
