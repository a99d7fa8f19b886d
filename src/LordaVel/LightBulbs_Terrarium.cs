namespace LordaVel
{
	/// <summary>
	/// State names of the LightBulbs_Terrarium entities.
	/// </summary>
	public static class LightBulbs_Terrarium
	{
		public static class State
		{
			public const string LightBulbHalogen77Watt = "LightBulbHalogen77Watt";
		}
	}
}
