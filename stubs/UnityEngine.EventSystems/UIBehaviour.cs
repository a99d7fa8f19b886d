// Stands in for Unity's UnityEngine.EventSystems.UIBehaviour.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void OnEnable() { }
		protected virtual void OnDisable() { }

		public virtual bool IsActive() { return isActiveAndEnabled; }
	}
}
