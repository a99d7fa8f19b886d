namespace LordaVel
{
	/// <summary>
	/// State names of the RadioHouse_HouseIndoors entities.
	/// </summary>
	public static class RadioHouse_HouseIndoors
	{
		public static class State
		{
			public const string channelOne = "channelOne";
		}
	}
}
