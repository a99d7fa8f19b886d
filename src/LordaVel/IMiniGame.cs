namespace LordaVel
{
	/// <summary>
	/// A mini game in a room; Content reads its counters and starts or advances it.
	/// </summary>
	public interface IMiniGame
	{
		int FailCounter { get; }
		int SuccessCounter { get; }
		int CurrentLevel { get; }
		/// <summary>
		/// Starts from the beginning if fromStart, else goes on to the next level.
		/// </summary>
		void StartGame(bool fromStart);
	}
}
