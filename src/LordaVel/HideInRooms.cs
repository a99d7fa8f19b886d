/*
 * Switches a target object off in the listed rooms and on in every other room, using this
 * component's own GameObject when no target is set. Awake subscribes to room changes and hides the
 * target at once if the current room is listed; every later change sets the active state from the
 * entered room.
 */
using LordaVel;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    public class HideInRooms : MonoBehaviour
    {
        private GameObject target
        {
            get
            {
                if (_target == null)
                {
                    return gameObject;
                }
                return _target;
            }
        }

        [SerializeField] GameObject _target;

        [SerializeField]
        [RoomName]
        public List<string> DeactivatedInRooms = new List<string>();

        public void HandleRoomChange(ChangeRoomEventData evtData)
        {
            target.SetActive(!DeactivatedInRooms.Contains(evtData.RoomEntered)); 
        }

        private void Awake()
        {
            Content.AfterRoomChange -= HandleRoomChange;
            Content.AfterRoomChange += HandleRoomChange;

            if (Content.Instance != null)
                if (Content.Instance.CurrentRoom != null)
                {
                    if (DeactivatedInRooms.Contains(Content.Instance.CurrentRoom))
                    {
                        // At startup the target is only ever switched off here, never switched on.
                        target.SetActive(false);
                    }
                }
        }

        private void OnDestroy()
        {
            Content.AfterRoomChange -= HandleRoomChange;
        }
    }
}
