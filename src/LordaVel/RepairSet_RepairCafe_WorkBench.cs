namespace LordaVel
{
	/// <summary>
	/// State names of the RepairSet_RepairCafe_WorkBench entities.
	/// </summary>
	public static class RepairSet_RepairCafe_WorkBench
	{
		public static class State
		{
			public const string moltenThree = "moltenThree";
		}
	}
}
