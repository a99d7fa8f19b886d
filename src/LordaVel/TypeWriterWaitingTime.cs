namespace LordaVel {
	/// <summary>
	/// The time in seconds the type writer waits after a symbol, e.g. a longer pause after "."
	/// </summary>
	[System.Serializable]
	public class TypeWriterWaitingTime {
		public string Symbol;
		public float Time;
	}
}
