namespace LordaVel
{
	/// <summary>
	/// The component that switches an entity on and off, such as a Switch.
	/// </summary>
	public interface ISwitchable
	{
		bool IsOn { get; }
	}
}
