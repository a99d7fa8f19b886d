using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel {
	/// <summary>
	/// A delegate for entity clicked event
	/// </summary>
	public delegate void EntityClickedEvent(Entity e);

#if CONVERTERS_DELEGATE_REPEAT // declared in Quest.cs
	/// <summary>
	/// A type for change quest events. A cascaded type for room change events
	/// </summary>
	public delegate void ChangeQuestEvent (ChangeQuestEventData eventData);
#endif

	/// <summary>
	/// A type for drag events between inventory and scene
	/// </summary>
	public delegate void DragEvent (Dragable drag, Vector3 position);
	/// <summary>
	/// A type for drop events between inventory and scene
	/// </summary>
	public delegate void DropEvent (DropArea drop, Dragable drag);
}
