namespace LordaVel
{
	/// <summary>
	/// State names of the ControllerCable_HouseRoof entities.
	/// </summary>
	public static class ControllerCable_HouseRoof
	{
		public static class State
		{
			public const string connected = "connected";
		}
	}
}
