namespace LordaVel
{
	/// <summary>
	/// State names of the CoverGearBoxWEA_WEAGondola entities.
	/// </summary>
	public static class CoverGearBoxWEA_WEAGondola
	{
		public static class State
		{
			public const string closed = "closed";
		}
	}
}
