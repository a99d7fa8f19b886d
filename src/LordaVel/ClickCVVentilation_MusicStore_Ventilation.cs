namespace LordaVel
{
	/// <summary>
	/// State names of the ClickCVVentilation_MusicStore_Ventilation entities.
	/// </summary>
	public static class ClickCVVentilation_MusicStore_Ventilation
	{
		public static class State
		{
			public const string ASA = "ASA";
		}
	}
}
