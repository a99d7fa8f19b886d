namespace LordaVel
{
	/// <summary>
	/// State names of the PowerPort_MusicStore entities.
	/// </summary>
	public static class PowerPort_MusicStore
	{
		public static class State
		{
			public const string disconnected = "disconnected";
		}
	}
}
