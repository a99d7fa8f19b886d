using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
	/// <summary>
	/// Constrain position interface, for Constrainers in respect to Vector3 body positions
	/// </summary>
	public interface IConstrainPosition {
		/// <summary>
		/// Vector3 is a struct, so the caller's value stays unchanged; use the returned position.
		/// </summary>
		Vector3 Constrain (Vector3 position);
	}

}
