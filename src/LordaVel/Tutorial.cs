/*
 * Keeps a static name-to-tutorial registry so ShowHint can reveal one hint while hiding the rest.
 * Setting visible toggles the GameObject and raises VisibilityChange. While shown, it also
 * subscribes to Content.TriggeredGameEvent so a matching DisableAfterEvent hides it, and a
 * configured number of pointer presses can hide it too. DoHide and DoShow wrap the same actions as
 * ChangeUIElement objects targeting this tutorial by name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LordaVel.Scripting;

namespace LordaVel {
    public class Tutorial : MonoBehaviour, IInterfaceElement {
        public GameEvent DisableAfterEvent;
        private bool _visible;
        private bool _disableOnRoomChange = false;
        private bool _preventMovementBeforeHiding = false;

        /// <summary>
        /// Keyed by GameObject name; with duplicate names, the last one to wake replaces the
        /// earlier entry.
        /// </summary>
        private static Dictionary<string, Tutorial> ByName = new Dictionary<string, Tutorial>();

        public void Hide(bool animate = false)
        {
            visible = false;
        }

        public void Show(bool animate = false)
        {
            visible = true;
        }

        public _InterfaceState state
        {
            get
            {
                return new _InterfaceState()
                {
                    visible = visible
                };
            }
            set
            {
                // Restoring state goes through visible, so it fires VisibilityChange and updates
                // the subscription.
                visible = value.visible;
            }
        }

        public event UIChangeVisibility VisibilityChange;

        public void ClearEventListeners()
        {
            if (VisibilityChange != null)
            {
                // Each handler is removed one by one from a copied invocation list, leaving the
                // event empty.
                Delegate[] handlers = VisibilityChange.GetInvocationList();

                if (handlers != null)
                {
                    foreach (UIChangeVisibility handler in handlers)
                    {
                        VisibilityChange -= handler;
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

        public bool visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                // Deactivating the object also stops Update, so presses are counted only while
                // shown.
                gameObject.SetActive(value);

                if (VisibilityChange != null)
                {
                    VisibilityChange(this, value);
                }

                if (value)
                {
                    clickCount = 0;
                    // Removing before adding keeps a single subscription when visible is set true
                    // twice.
                    Content.TriggeredGameEvent -= CheckForDisable;
                    Content.TriggeredGameEvent += CheckForDisable;
                }
                else
                {
                    Content.TriggeredGameEvent -= CheckForDisable;
                }
            }
        }

        public bool disableOnRoomChange
        {
            get { return _disableOnRoomChange; }
        }

        private void OnDestroy()
        {
            Content.TriggeredGameEvent -= CheckForDisable;

            Tutorial registered;
            // Removes the entry only if it still points here, so destroying a same-named duplicate
            // leaves the newer one registered.
            if (ByName.TryGetValue(name, out registered) && ReferenceEquals(registered, this))
            {
                ByName.Remove(name);
            }
        }

        public bool preventMovementBeforeHiding
        {
            get { return _preventMovementBeforeHiding; }
        }

        public bool DisableOnEvent = true;
        public void CheckForDisable(GameEvent evt)
        {
            // Runs only while visible, because the setter unsubscribes on hide.
            if (DisableOnEvent && DisableAfterEvent.Match(evt))
            {
                visible = false;
            }
        }

        public static void HideAll()
        {
            // Setting visible leaves the dictionary unchanged, so this loop can enumerate it
            // directly.
            foreach (Tutorial t in ByName.Values)
            {
                t.visible = false;
            }
        }

        public static void ShowHint(string stepName)
        {
            HideAll();

            // An unknown name leaves every tutorial hidden.
            if (ByName.ContainsKey(stepName))
            { ByName[stepName].visible = true; }
        }

        private void Awake()
        {
            ByName[name] = this;
            // Starts hidden, which also deactivates the object during Awake.
            visible = false;
        }

        public bool DisableOnAnyClick;
        public int ClicksNeededToDisable = 1;

        private int clickCount;

        private void Update()
        {
            // Counts presses, so a pointer held over several frames counts once.
            if (DisableOnAnyClick && visible && EvilInput.pointerDown)
            {
                clickCount++;

                // With ClicksNeededToDisable 3, the third press hides it; values of 1 or less hide
                // it on the first press.
                if (clickCount >= ClicksNeededToDisable)
                {
                    visible = false;
                }
            }
        }

        public ChangeUIElement DoHide
        {
            get
            {
                // A new ChangeUIElement is created on every read.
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
