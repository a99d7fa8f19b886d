namespace LordaVel
{
	/// <summary>
	/// State names of the RotorHoleMedium_WEATower_Rotor entities.
	/// </summary>
	public static class RotorHoleMedium_WEATower_Rotor
	{
		public static class State
		{
			public const string fixed_ = "fixed";
		}
	}
}
