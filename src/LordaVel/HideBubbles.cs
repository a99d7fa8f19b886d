/*
 * Binds a toggle to the audio-only setting of the dialogue UI named ConversationsUI: Start copies
 * the current setting into the toggle, and every later toggle change writes it back.
 */
using LordaVel;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    [RequireComponent(typeof(Toggle))]
    public class HideBubbles : MonoBehaviour
    {
        private Toggle _toggle;

        private Toggle toggle
        {
            get
            {
                if (_toggle == null)
                {
                    _toggle = GetComponent<Toggle>();
                }
                return _toggle;
            }
        }

        static UnityEngine.Events.UnityAction<Boolean> cnt;

        void Start()
        {
            // Setting isOn before the listener is added keeps this first sync from writing the
            // value back.
            toggle.isOn = Content.Instance.GetDialogueUI("ConversationsUI").audioOnly;
            toggle.onValueChanged.AddListener((bool value) =>
            {
                Content.Instance.GetDialogueUI("ConversationsUI").audioOnly = value;
            });
        }
    }
}
