/*
 * Shows and hides a UI object by activating its GameObject, announcing real changes through
 * VisibilityChange. The state property saves and restores activation directly. DoHide and DoShow
 * produce ChangeUIElement commands aimed at this element by name.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using LordaVel.Scripting;

namespace LordaVel
{
    public class UIElement : MonoBehaviour, IInterfaceElement
    {
        private bool _disableOnRoomChange = false;
        /// <summary>
        /// Public, so it can be set in the Inspector; preventMovementBeforeHiding only reads it.
        /// </summary>
        public bool _preventMovementBeforeHiding = false;

        public void Show(bool animate = false)
        {
            visible = true;
        }

        public void Hide(bool animate = false)
        {
            visible = false;
        }

        public bool visible
        {
            // Reads activeInHierarchy, so an active element under an inactive parent reports
            // false.
            get { return gameObject.activeInHierarchy; }
            set
            {
                // Compares activeSelf, so in that case setting true finds nothing to change and
                // raises no event.
                if (gameObject.activeSelf != value)
                {
                    Debug.Log("Changeing Visibiltiy of " + name);
                    gameObject.SetActive(value);

                    // Raised after SetActive, so handlers see the new activation state.
                    if (VisibilityChange != null)
                    {
                        VisibilityChange.Invoke(this, value);
                    }
                }
            }
        }

        public bool disableOnRoomChange
        {
            get { return _disableOnRoomChange; }
        }

		public bool preventMovementBeforeHiding
        {
            get { return _preventMovementBeforeHiding; }
        }

        public event UIChangeVisibility VisibilityChange;

        public void ClearEventListeners()
        {
            if (VisibilityChange != null)
            {
                // Handlers are removed one by one from a copy of the invocation list.
                Delegate[] invocationList = VisibilityChange.GetInvocationList();

                if (invocationList != null)
                {
                    foreach (UIChangeVisibility listener in invocationList)
                    {
                        VisibilityChange -= listener;
                    }
                }
            }
        }

        public void Highlight()
        {
        }

        public void HideOnMovement(AreaClickEventData data)
        {
        }

        public _InterfaceState state
        {
            get
            {
                // Saves activeSelf rather than the visible getter, so an element hidden only by
                // its parent is restored as active.
                return new _InterfaceState()
                {
                    visible = gameObject.activeSelf
                };
            }
            set
            {
                // Sets activation directly, without the debug log or the VisibilityChange event
                // that the visible setter produces.
                gameObject.SetActive(value.visible);
            }
        }

        public ChangeUIElement DoHide
        {
            get
            {
                // Each read creates a fresh ChangeUIElement instance.
                ChangeUIElement change = ScriptableObject.CreateInstance<ChangeUIElement>();
                change.targetUI = name;
                change.visibiltity = ChangeUIElement.VisibiltiyMode.Hide;
                return change;
            }
        }

        public ChangeUIElement DoShow
        {
            get
            {
                ChangeUIElement change = ScriptableObject.CreateInstance<ChangeUIElement>();
                change.targetUI = name;
                change.visibiltity = ChangeUIElement.VisibiltiyMode.Show;
                return change;
            }
        }

        string IInterfaceElement.name
        {
            get
            {
                return name;
            }
        }

        UnityEngine.GameObject IInterfaceElement.gameObject
        {
            get
            {
                return gameObject;
            }
        }
    }
}
