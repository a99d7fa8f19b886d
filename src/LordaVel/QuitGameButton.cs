using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    [RequireComponent(typeof(Button))]
    public class QuitGameButton : MonoBehaviour
    {
        private Button _button;
        private Button button {
            get { if (_button == null) {
                    _button = GetComponent<Button>();
                }
                return _button;
            }
        }

        void Start()
        {
            // Destroys the whole button on the first frame, so it never appears at runtime.
            Destroy(gameObject);
        }
    }
}
