/*
 * Hides this object's children while a named dialogue UI is visible and restores them after it
 * hides. On a show, each direct child's active state is recorded and the child is switched off; on
 * a hide, a coroutine waits one frame, then reactivates only the children recorded as active. A
 * new visibility change stops a pending restore, so a quick hide followed by a show keeps the
 * children hidden.
 */
using LordaVel;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel {
    public class HideOnUIActivation : MonoBehaviour
    {
        public string disableWhenActive;


        bool hidden;
        Coroutine enableCoroutine;
        public Dictionary<GameObject, bool> activeChildren = new Dictionary<GameObject, bool>();

        void Start()
        {
            if (Content.Instance.GetDialogueUI(disableWhenActive) != null)
            {
                Content.Instance.GetDialogueUI(disableWhenActive).VisibilityChange += HideOnDialogue;
            }
        }

        void OnDestroy()
        {
            if (Content.Instance != null && Content.Instance.GetDialogueUI(disableWhenActive) != null)
            {
                Content.Instance.GetDialogueUI(disableWhenActive).VisibilityChange -= HideOnDialogue;
            }
        }

        void HideOnDialogue(IInterfaceElement targetInterface, bool state)
        {
            if (enableCoroutine != null)
            {
                StopCoroutine(enableCoroutine);
                enableCoroutine = null;
            }

            // The hidden flag stops a second show from recording the already switched-off children
            // as inactive.
            if (state && !hidden)
            {
                activeChildren.Clear();
                foreach (Transform child in transform)
                {
                    // activeInHierarchy is recorded, so a child that is inactive only because this
                    // object itself is inactive counts as inactive and is not restored.
                    activeChildren.Add(child.gameObject, child.gameObject.activeInHierarchy);
                    child.gameObject.SetActive(false);
                }
                hidden = true;
            }
            else if (!state)
            {
                // @HACK: Prevents simple mouse click to be considered as a new click for the just disappearing dialogue, and fit for any other UI.
                enableCoroutine = StartCoroutine(WaitToEnable(true));
            }
        }

        IEnumerator WaitToEnable(bool state)
        {
            yield return 0;
            foreach (KeyValuePair<GameObject, bool> kvp in activeChildren)
            {
                if (kvp.Value == true)
                {
                    kvp.Key.SetActive(state);
                }
            }
            hidden = false;
        }
    }
}
