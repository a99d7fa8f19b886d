namespace LordaVel
{
	/// <summary>
	/// State names of the PowerTools entities.
	/// </summary>
	public static class PowerTools
	{
		public static class State
		{
			public const string empty = "empty";
			public const string prepared = "prepared";
		}
	}
}
