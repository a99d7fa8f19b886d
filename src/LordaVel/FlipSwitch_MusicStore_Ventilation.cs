namespace LordaVel
{
	/// <summary>
	/// State names of the FlipSwitch_MusicStore_Ventilation entities.
	/// </summary>
	public static class FlipSwitch_MusicStore_Ventilation
	{
		public static class State
		{
			public const string off = "off";
		}
	}
}
