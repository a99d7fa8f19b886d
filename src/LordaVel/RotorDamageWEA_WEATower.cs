namespace LordaVel
{
	/// <summary>
	/// State names of the RotorDamageWEA_WEATower entities.
	/// </summary>
	public static class RotorDamageWEA_WEATower
	{
		public static class State
		{
			public const string fixed_ = "fixed";
		}
	}
}
