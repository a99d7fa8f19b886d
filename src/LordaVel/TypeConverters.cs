using System.Security.Cryptography;
using System.Xml.Serialization;

namespace LordaVel {
	/// <summary>
	/// A delegate for a global event
	/// </summary>
	public delegate void GameEventHandler(GameEvent evt);
}
