namespace LordaVel
{
	/// <summary>
	/// State names of the PanelSolar_HouseRoof entities.
	/// </summary>
	public static class PanelSolar_HouseRoof
	{
		public static class State
		{
			public const string fixed_ = "fixed";
			public const string noSun = "noSun";
		}
	}
}
