namespace LordaVel
{
	/// <summary>
	/// State names of the Bulb_GirlRoom_Lamp entities.
	/// </summary>
	public static class Bulb_GirlRoom_Lamp
	{
		public static class State
		{
			public const string Bulb810 = "Bulb810";
		}
	}
}
