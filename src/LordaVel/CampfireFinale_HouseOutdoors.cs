namespace LordaVel
{
	/// <summary>
	/// State names of the CampfireFinale_HouseOutdoors entities.
	/// </summary>
	public static class CampfireFinale_HouseOutdoors
	{
		public static class State
		{
			public const string on = "on";
		}
	}
}
