namespace LordaVel
{
	/// <summary>
	/// State names of the LightBulb_HouseIndoors entities.
	/// </summary>
	public static class LightBulb_HouseIndoors
	{
		public static class State
		{
			public const string new_ = "new";
		}
	}
}
