namespace LordaVel
{
	/// <summary>
	/// Names of rooms, sounds and animations as they are used in scripts; each value is its own
	/// name.
	/// </summary>
	public static class E
	{
		public static class room
		{
			public const string HouseIndoors = "HouseIndoors";
			public const string HouseOutdoors = "HouseOutdoors";
			public const string Landscape = "Landscape";
			public const string MallLeft = "MallLeft";
			public const string MallRight = "MallRight";
			public const string MusicStore = "MusicStore";
			public const string PetShop = "PetShop";
			public const string RepairCafe = "RepairCafe";
			public const string WEAGondola = "WEAGondola";
		}

		/// <summary>
		/// Audio clips under Resources/AudioEffects.
		/// </summary>
		public static class sound
		{
			public const string channelOne = "channelOne";
			public const string FuseboxBuzzing = "FuseboxBuzzing";
			public const string Rumble = "Rumble";
			public const string VacuumCleaner = "VacuumCleaner";
			public const string WashingMachine = "WashingMachine";
		}

		public static class animation
		{
			public const string sitFire = "sitFire";
		}
	}
}
