using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel {
    /// <summary>
    /// A Button on the same object starts the highlight of the current room. Without a Button,
    /// Awake adds no listener.
    /// </summary>
    public class ActivateOutline : MonoBehaviour {
        ///////////////////////////
        // Component References //
        /////////////////////////
        private Button _button;
        private EventTrigger _trigger;


        /////////////
        // Events //
        ///////////
        void Awake () {
            // The listener is added once in Awake. Adding it again would run Outline twice per
            // click.
            if (button != null) {
                button.onClick.AddListener(delegate {
                    Outline(); // When the button is clicked the highlight of the current room is started.
                });
            }
        }

        /// <summary>
        /// This needs Content.Instance.CurrentRoom and its Camera to be set at click time.
        /// </summary>
        public void Outline() {
            Content.Instance.CurrentRoom.Camera.StartHighlight();
        }
        

        ////////////////////
        // Accessors getting and setting //
        //////////////////

        // Button getter property
        private Button button {
            get {
                if (_button == null)
                    _button = GetComponent<Button>();
                return _button;
            }
        }

        // EventTrigger getter property
        private EventTrigger trigger {
            // Reading this property adds an EventTrigger if none exists, so even a lookup changes
            // the GameObject.
            get {
                if (_trigger == null)
                    // Tries to get the EventTrigger component.
                    _trigger = GetComponent<EventTrigger>();
                // If it can't find the EventTrigger component..
                if (_trigger == null)
                    // It adds one to the GameObject
                    _trigger = gameObject.AddComponent<EventTrigger>();
                return _trigger;
            }
        }
    }
}
