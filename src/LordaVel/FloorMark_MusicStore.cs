namespace LordaVel
{
	/// <summary>
	/// State names of the FloorMark_MusicStore entities.
	/// </summary>
	public static class FloorMark_MusicStore
	{
		public static class State
		{
			public const string empty = "empty";
			public const string LadderSafe = "LadderSafe";
		}
	}
}
