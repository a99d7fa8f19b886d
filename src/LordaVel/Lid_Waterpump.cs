namespace LordaVel
{
	/// <summary>
	/// State names of the Lid_Waterpump entities.
	/// </summary>
	public static class Lid_Waterpump
	{
		public static class State
		{
			public const string fix = "fix";
		}
	}
}
