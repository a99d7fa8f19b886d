namespace LordaVel
{
	/// <summary>
	/// State names of the SolarBoiler_HouseOutdoors entities.
	/// </summary>
	public static class SolarBoiler_HouseOutdoors
	{
		public static class State
		{
			public const string unpacked = "unpacked";
		}
	}
}
