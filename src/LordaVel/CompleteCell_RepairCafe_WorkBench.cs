namespace LordaVel
{
	/// <summary>
	/// State names of the CompleteCell_RepairCafe_WorkBench entities.
	/// </summary>
	public static class CompleteCell_RepairCafe_WorkBench
	{
		public static class State
		{
			public const string front = "front";
			public const string startFront = "startFront";
		}
	}
}
