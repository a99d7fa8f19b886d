namespace LordaVel
{
	public partial class Entity
	{
		/// <summary>
		/// State names any entity can take; "default" selects the state active at start.
		/// </summary>
		public static class State
		{
			public const string default_ = "default";
			public const string lying = "lying";
			public const string sad = "sad";
		}
	}
}
