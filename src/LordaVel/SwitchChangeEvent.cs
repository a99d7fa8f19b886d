namespace LordaVel
{
	/// <summary>
	/// A delegate for a content entity switched on or off.
	/// </summary>
	public delegate void SwitchChangeEvent(SwitchChangeEventData data);
}
