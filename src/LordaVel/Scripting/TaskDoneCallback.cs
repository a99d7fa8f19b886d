namespace LordaVel.Scripting {
	/// <summary>
	/// Reports the end of a task; on failure a sequence reports the failing child as task.
	/// </summary>
	public delegate void TaskDoneCallback (bool success, Task task);
}
