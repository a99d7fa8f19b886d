using System;

namespace LordaVel
{
	/// <summary>
	/// A free key/value pair attached to a holder and saved with it.
	/// </summary>
	[Serializable]
	public class Parasite
	{
		public string Key;
		public string Value;
	}
}
