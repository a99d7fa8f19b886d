namespace LordaVel
{
	/// <summary>
	/// State names of the ClickCVClampDevice_MusicStore_Ventilation entities.
	/// </summary>
	public static class ClickCVClampDevice_MusicStore_Ventilation
	{
		public static class State
		{
			public const string fix = "fix";
			public const string loose = "loose";
		}
	}
}
