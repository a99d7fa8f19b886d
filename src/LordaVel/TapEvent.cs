using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// A delegate for a tap on a Tapable, with the world position of the tap.
	/// </summary>
	public delegate void TapEvent(Tapable tapable, Vector3 position);
}
