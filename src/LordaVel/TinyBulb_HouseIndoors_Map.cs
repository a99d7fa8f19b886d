namespace LordaVel
{
	/// <summary>
	/// State names of the TinyBulb_HouseIndoors_Map entities.
	/// </summary>
	public static class TinyBulb_HouseIndoors_Map
	{
		public static class State
		{
			public const string on = "on";
		}
	}
}
