using UnityEngine;

namespace LordaVel
{
	public class MovementClick : MonoBehaviour
	{
		/// <summary>
		/// Calls Destroy on this object.
		/// </summary>
		public void DestroyMe()
		{
			// Destroys the whole object, not just this component.
			Destroy(this.gameObject);
		}
	}
}
