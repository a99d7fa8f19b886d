/*
 * Keeps this object active only while none of the named interface elements is visible. Start
 * resolves the names through Content, subscribes to each element it finds and sets the initial
 * state. A show hides the object at once, while a hide rechecks all watched elements, so another
 * one still visible keeps the object hidden.
 */
using LordaVel;
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel
{
    public class DisableWhenUIsAreVisible : MonoBehaviour
    {
        public string[] DisablingUIs;

        List<IInterfaceElement> elementsToCheck = new List<IInterfaceElement>();

        private void Start()
        {
            foreach (string ui in DisablingUIs)
            {
                var uiToCheck = Content.Instance.GetInterfaceElement(ui);
                // Names that Content cannot resolve are skipped without warning.
                if (uiToCheck != null)
                {
                    uiToCheck.VisibilityChange += HandleActivation;
                    elementsToCheck.Add(uiToCheck);
                }
            }
            
            CheckStatus();
        }

        private void OnDestroy()
        {
            foreach (IInterfaceElement element in elementsToCheck)
            {
                element.VisibilityChange -= HandleActivation;
            }
        }

        public void CheckStatus()
        {
            bool noUIVisible = true;
            foreach (IInterfaceElement element in elementsToCheck)
            {
                if (element.visible)
                {
                    noUIVisible = false;
                    break;
                }
            }

            // Deactivating this object leaves its event subscriptions in place, which is what lets
            // a later hide bring it back.
            gameObject.SetActive(noUIVisible);
        }

        public void HandleActivation(IInterfaceElement targetInterface, bool state)
        {
            if (state)
            {
                gameObject.SetActive(false);
            }
            else
            {
                CheckStatus();
            }
        }
    }
}
