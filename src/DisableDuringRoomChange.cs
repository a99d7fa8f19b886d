/*
 * Hides a configured set of scene objects while Content switches rooms and restores only those
 * that were active when the switch began. The before-change handler records and deactivates the
 * objects, and the after-change handler reactivates them and clears the record, so the two events
 * must arrive in that order.
 */
using LordaVel;
using System.Collections.Generic;
using UnityEngine;

public class DisableDuringRoomChange : MonoBehaviour
{
    [SerializeField] public List<GameObject> targetedObjects = new List<GameObject>();
    private List<GameObject> activeBefore = new List<GameObject>();

    private void Awake()
    {
        // Removing the handlers before adding them keeps a repeated Awake from subscribing the
        // same handlers twice.
        Content.BeforeRoomChange -= HandleBeginRoomChange;
        Content.AfterRoomChange -= HandleEndRoomChange;

        Content.BeforeRoomChange += HandleBeginRoomChange;
        Content.AfterRoomChange += HandleEndRoomChange;
    }

    private void OnDestroy()
    {
        Content.BeforeRoomChange -= HandleBeginRoomChange;
        Content.AfterRoomChange -= HandleEndRoomChange;
    }

    /// <summary>
    /// Every targeted object is switched off, and later on again if it was active before the room
    /// change.
    /// </summary>
    public void HandleBeginRoomChange(ChangeRoomEventData evtData)
    {
        foreach (GameObject target in targetedObjects)
        {
            if (target.activeSelf)
                activeBefore.Add(target);
            target.SetActive(false);
        }
    }

    public void HandleEndRoomChange(ChangeRoomEventData evtData)
    {
        foreach(GameObject target in activeBefore)
        {
            target.SetActive(true);
        }
        activeBefore.Clear();
    }
}
