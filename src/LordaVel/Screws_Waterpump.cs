namespace LordaVel
{
	/// <summary>
	/// State names of the Screws_Waterpump entities.
	/// </summary>
	public static class Screws_Waterpump
	{
		public static class State
		{
			public const string fix = "fix";
			public const string loose = "loose";
		}
	}
}
