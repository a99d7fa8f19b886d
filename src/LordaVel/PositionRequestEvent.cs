namespace LordaVel
{
	/// <summary>
	/// A delegate asking its handlers for the position of a named target.
	/// </summary>
	public delegate void PositionRequestEvent(PositionRequestEventData data);
}
