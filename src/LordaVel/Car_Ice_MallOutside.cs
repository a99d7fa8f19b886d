namespace LordaVel
{
	/// <summary>
	/// State names of the Car_Ice_MallOutside entities.
	/// </summary>
	public static class Car_Ice_MallOutside
	{
		public static class State
		{
			public const string open = "open";
		}
	}
}
