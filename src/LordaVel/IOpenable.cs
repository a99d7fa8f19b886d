namespace LordaVel
{
	/// <summary>
	/// Something an Entity can open and close, such as a Container.
	/// </summary>
	public interface IOpenable
	{
		bool IsOpen { get; set; }
	}
}
