namespace LordaVel {
	/// <summary>
	/// The direction in which a follow element's arrow points to its target
	/// </summary>
	public enum UIFollowElementArrowDirection {
		Up,
		UpRight,
		Right,
		DownRight,
		Down,
		DownLeft,
		Left,
		UpLeft
	}
}
