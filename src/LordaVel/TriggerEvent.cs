namespace LordaVel
{
	/// <summary>
	/// A delegate for an entity's trigger enter, stay and exit events.
	/// </summary>
	public delegate void TriggerEvent(TriggerEventData data);
}
