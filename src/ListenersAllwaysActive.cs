using UnityEngine;
using LordaVel;

//Ensures all EventListeners on this and children are active.
public class ListenersAllwaysActive : MonoBehaviour {
    private void Start()
    {
        EventListener[] listeners = GetComponentsInChildren<EventListener>(true);
        foreach(EventListener listener in listeners)
        {
            listener.Enable();
        }
    }
}
