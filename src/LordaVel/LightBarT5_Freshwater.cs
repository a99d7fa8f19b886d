namespace LordaVel
{
	/// <summary>
	/// State names of the LightBarT5_Freshwater entities.
	/// </summary>
	public static class LightBarT5_Freshwater
	{
		public static class State
		{
			public const string LightBarT5_WarmWhite = "LightBarT5_WarmWhite";
		}
	}
}
