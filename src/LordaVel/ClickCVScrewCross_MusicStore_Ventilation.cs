namespace LordaVel
{
	/// <summary>
	/// State names of the ClickCVScrewCross_MusicStore_Ventilation entities.
	/// </summary>
	public static class ClickCVScrewCross_MusicStore_Ventilation
	{
		public static class State
		{
			public const string fix = "fix";
			public const string loose = "loose";
		}
	}
}
