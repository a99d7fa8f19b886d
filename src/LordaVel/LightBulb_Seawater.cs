namespace LordaVel
{
	/// <summary>
	/// State names of the LightBulb_Seawater entities.
	/// </summary>
	public static class LightBulb_Seawater
	{
		public static class State
		{
			public const string LightBulbLED18Watt = "LightBulbLED18Watt";
		}
	}
}
