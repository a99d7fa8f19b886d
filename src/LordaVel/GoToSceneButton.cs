/*
 * Loads a configured room when its button is clicked and keeps the button disabled until Content
 * reports that the room change has finished. A click sets the in-switch flag, optionally cancels
 * all running dialogues, and asks Content to load the scene with the fade, start-point and
 * enter-event options. The after-change handler clears the flag again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    public class GoToSceneButton : MonoBehaviour
    {
        [RoomName] public string SceneToLoad;

        public bool triggerEnterEvent;

        [SerializeField] private Button _button;

        private Button button
        {
            get
            {
                // A button assigned in the inspector is used; otherwise the first one found on
                // this object or its children is.
                if (_button == null)
                {
                    _button = GetComponentInChildren<Button>();
                }
                return _button;
            }
        }

        private bool _inSwitch;

        private bool inSwitch
        {
            get
            {
                return _inSwitch;
            }
            set
            {
                _inSwitch = value;
                button.interactable = !_inSwitch;
            }
        }

        public bool fade = true;

        public bool moveToStartPoint = true;

        public bool abortCurrentConversations = true;

        public void HandleRoomChangeEvent(ChangeRoomEventData evtData)
        {
            // Any room change re-enables the button, not only one this button started.
            inSwitch = false;
        }

        private void Awake()
        {
            Content.AfterRoomChange -= HandleRoomChangeEvent;
            Content.AfterRoomChange += HandleRoomChangeEvent;

            button.onClick.AddListener(HandleClick);
        }

        private void OnDestroy()
        {
            Content.AfterRoomChange -= HandleRoomChangeEvent;
        }

        private void HandleClick()
        {
            if (inSwitch)
                return;

            if (abortCurrentConversations)
            {
                Content.Instance.CancelAllDialogues();
            }

            inSwitch = true;
            Content.Instance.LoadScene(SceneToLoad, fade, moveToStartPoint, triggerEnterEvent, null);
        }
    }
}
