using UnityEngine;
using LordaVel;

//Ensures all EventListeners on this and children are active.
public class ListenersAllwaysActive : MonoBehaviour {
    private void Start()
    {
        // Inactive children are not included.
        EventListener[] listeners = GetComponentsInChildren<EventListener>();
        foreach(EventListener listener in listeners)
        {
            listener.Enable();
        }
    }
}
