namespace LordaVel
{
	/// <summary>
	/// State names of the ClickCVScrewHexagon_MusicStore_Ventilation entities.
	/// </summary>
	public static class ClickCVScrewHexagon_MusicStore_Ventilation
	{
		public static class State
		{
			public const string loose = "loose";
		}
	}
}
