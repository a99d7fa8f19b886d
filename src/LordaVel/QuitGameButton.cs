/*
 * On Start, adds Application.Quit as a click listener of the Button on this object, which
 * RequireComponent makes sure is present.
 */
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
            button.onClick.AddListener(Application.Quit);
        }
    }
}
