namespace LordaVel
{
	/// <summary>
	/// A delegate for snap and unsnap events.
	/// </summary>
	public delegate void SnapEvent(SnapEventData data);
}
