namespace LordaVel
{
	/// <summary>
	/// Whether a position is in world or in screen coordinates.
	/// </summary>
	public enum SpaceType
	{
		World,
		Screen
	}
}
