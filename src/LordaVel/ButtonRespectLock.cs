using UnityEngine;
using UnityEngine.UI;

namespace LordaVel {
    /// <summary>
    /// An evil button abstraction that assures that any behaviour bound in a button via its function pointer can be called only when playing is possible (not e.g. whil ein dialogues or other situations).
    /// </summary>
    public class ButtonRespectLock:MonoBehaviour {
        [SerializeField]
        Button _button;

        Button button {
            get {
                if (_button == null) {
                    _button = GetComponent<Button>();
                }
                return _button;
            }
        }

        void Update() {
            // Polled every frame, so the button unlocks on the first frame after the last blocker
            // releases the lock.
            button.interactable = !Content.InteractionLock.IsLocked;
        }
    }
}
