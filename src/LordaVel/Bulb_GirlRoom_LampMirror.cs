namespace LordaVel
{
	/// <summary>
	/// State names of the Bulb_GirlRoom_LampMirror entities.
	/// </summary>
	public static class Bulb_GirlRoom_LampMirror
	{
		public static class State
		{
			public const string Bulb810 = "Bulb810";
		}
	}
}
