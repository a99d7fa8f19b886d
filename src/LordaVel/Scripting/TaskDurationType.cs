namespace LordaVel.Scripting {
	/// <summary>
	/// How long a task takes: not at all, a known time, until something happens, or while a process runs.
	/// </summary>
	public enum TaskDurationType {
		Instant,
		Fixed,
		Undefined,
		ProcessTime
	}
}
