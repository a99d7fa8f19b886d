using System;

namespace LordaVel
{
	/// <summary>
	/// Saved progress of one quest (see Quest.state).
	/// </summary>
	[Serializable]
	public class _QuestState
	{
		public int counter;
		public bool active;
		public Parasite[] parasites;
		public bool started;
		public float startTime;
		public bool finished;
		public float finishedTime;
		public int relevantClicks;
	}
}
