/*
 * Manages the backpack panel. It keeps a map from each ContentEntity to the slot object
 * instantiated from EntryPrefab under EntryContainer. The visible flag drives the panel: a real
 * change resets the notification count on opening or clears the selection on closing, switches
 * BackpackContainer, plays the open or close sound and raises VisibilityChange. The notification
 * count grows for items added while the panel is hidden and raises NotificationChange on every
 * change. Highlight plays a sliding animation of EntryContainer in Screen render mode. DoHide,
 * DoShow and Do create change objects for scripts.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System.Collections;
using LordaVel.Scripting;

namespace LordaVel {
    public class InventoryUI : MonoBehaviour, IInventoryUI {
        public enum InventoryRenderMode {
            Screen,
            World
        }

        /// <summary>
        /// Animation to play when the UI is ACTIVE, if empty, no animation would be played.
        /// </summary>
        [Tooltip("Animation to play when the UI is ACTIVE, if empty, no animation would be played.")]
        public string activeAnimation;
        /// <summary>
        /// The Entity that should play the animations when the UI is on, if empty, no animation would be played.
        /// </summary>
        [Tooltip("The Entity that should play the animations when the UI is on, if empty, no animation would be played.")]
        public string toggleAnimationTargetEntity;

        AudioSource _audioSource;


        public InventoryRenderMode renderMode;
        public GameObject BackpackContainer;
        public GameObject EntryContainer;
        public GameObject EntryPrefab;
        public GameObject EntryDragArea;
        public Color SelectedHighlightColor = new Color(0.7f, 0.4f, 0.2f);
        public AudioClip OpenSound;
        public AudioClip CloseSoud;
        public bool hasLimitedCapacity;
        [SerializeField]
        private int _capacity;


        Dictionary<ContentEntity, InventoryEntryUI> items =
            new Dictionary<ContentEntity, InventoryEntryUI>();


        public void Hide(bool animate = false) {
            visible = false;
        }

        /// <summary>
        /// Besides opening the panel, plays activeAnimation on the entity registered under
        /// toggleAnimationTargetEntity. This happens only when both names are non-empty and the
        /// entity is found.
        /// </summary>
        public void Show(bool animate = false) {
            visible = true;
            if (!string.IsNullOrEmpty(toggleAnimationTargetEntity) && !string.IsNullOrEmpty(activeAnimation)) {
                Entity ent;
                if (Entity.ByName.TryGetValue(toggleAnimationTargetEntity, out ent) && ent != null) {
                    ent.contentEntity.Animation(activeAnimation);
                }
            }
        }

        public void Highlight() {
            // Stopping coroutines first ensures that only one Toggle moves the container at a
            // time.
            StopAllCoroutines();
            StartCoroutine(Toggle());
        }


        public void HideOnMovement(AreaClickEventData data) {
            StopAllCoroutines();
            visible = false;
        }
        AudioSource audioSource {
            get {
                if (_audioSource == null) {
                    _audioSource = GetComponent<AudioSource>();
                }
                return _audioSource;
            }
        }

        /// <summary>
        /// Returns -1 when the capacity is unlimited. Otherwise it returns the serialized limit.
        /// </summary>
        public int capacity {
            get {
                if (hasLimitedCapacity) {
                    return _capacity;
                } else {
                    return -1;
                }
            }
        }

        public bool hasCapacity {
            get {
                if (hasLimitedCapacity) {
                    // For example, with a capacity of 5 and 5 items this is false, and with 4
                    // items it is true.
                    return items.Count < _capacity;
                } else {
                    return true;
                }
            }
        }

        public string interfaceName {
            get {
                return gameObject.name;
            }
        }

        int _notificationNumber;
        public int notificationNumber {
            get {
                return _notificationNumber;
            }
            set {
                _notificationNumber = value;
                if (NotificationChange != null) {
                    NotificationChange(_notificationNumber);
                }
            }
        }

        public event NotificationChange NotificationChange;

        ContentEntity _selected;
        public ContentEntity selected {
            get {
                return _selected;
            }
            set {
                // Tints every slot: only the slot whose item equals value is marked selected.
                // Passing null deselects all slots.
                foreach (var ent in items.Keys) {
                    items[ent].selected = ent == value;
                }
                _selected = value;
            }
        }

        bool _visible;
        public _InterfaceState state {
            get {
                return new _InterfaceState {
                    visible = visible
                };
            }
            set {
                visible = value.visible;
            }
        }

        public bool visible {
            get {
                return _visible;
            }
            set {
                // Assigning the current value does nothing: no container toggle, no sound and no
                // event.
                if (value != _visible) {
                    _visible = value;

                    if (_visible) {
                        notificationNumber = 0;
                    } else {
                        selected = null;
                    }


                    BackpackContainer.SetActive(_visible);

                    // The sound plays only when the AudioSource and both clips are present.
                    if (audioSource != null && OpenSound != null && CloseSoud != null) {
                        var sound = _visible ? OpenSound : CloseSoud;
                        audioSource.PlayOneShot(sound);
                    }

                    OnChangeVisibilty(_visible);
                }
            }
        }

        public bool _disableOnRoomChange = false;

        public bool disableOnRoomChange {
            get {
                return _disableOnRoomChange;
            }
        }

        bool _preventMovementBeforeHiding = true;

        public bool preventMovementBeforeHiding {
            get {
                return _preventMovementBeforeHiding;
            }
        }

        public event UIChangeVisibility VisibilityChange;

        /// <summary>
        /// Removes every subscriber from VisibilityChange one by one.
        /// </summary>
        public void ClearEventListeners() {
            //Clear outside event listeners
            if (VisibilityChange == null) return;
            System.Delegate[] invocationList = VisibilityChange.GetInvocationList();
            if (invocationList != null) {
                foreach (UIChangeVisibility method in invocationList) {
                    VisibilityChange -= method;
                }
            }
        }

        protected virtual void OnChangeVisibilty(bool state) {
            UIChangeVisibility handler = VisibilityChange;
            if (handler != null) handler(this, state);
        }

        public void Add(ContentEntity item) {
            if (item == null) return;
            // An item that is already present gets no second slot. Its containingInventory is
            // still set to this inventory below.
            if (!Contains(item)) {
                var obj = UnityEngine.Object.Instantiate(EntryPrefab);
                obj.transform.SetParent(EntryContainer.transform, false);
                var entry = obj.GetComponent<InventoryEntryUI>();
                entry.icon = item.icon;
                entry.item = item;
                items[item] = entry;
                // Items added while the panel is hidden count as new, unless
                // Content.inMemoryOperation is set. For example, three adds while closed give 3.
                // Adding while open, or during such an operation, resets the count to 0.
                if (!visible && !Content.inMemoryOperation) {
                    notificationNumber++;
                } else {
                    notificationNumber = 0;
                }
            }
            if (item.containingInventory != this.name) {
                item.containingInventory = name;
            }
        }

        public void Remove(ContentEntity item) {
            if (!items.ContainsKey(item)) return;
            // Clears the field directly rather than through the selected setter, because the slot
            // is about to be destroyed.
            if (_selected == item) {
                _selected = null;
            }
            UnityEngine.Object.Destroy(items[item].gameObject);
            items.Remove(item);

            // Clearing containingInventory marks the item as no longer held by any inventory.
            item.containingInventory = String.Empty;
        }

        public bool Contains(ContentEntity item) {
            return items.ContainsKey(item);
        }

        void Start() {
            // _visible already starts false, so this has an effect only if visible was set true
            // before Start.
            visible = false;
        }

        public float animationSpeed = 1f;
        /// <summary>
        /// Stays between calls. Each Toggle starts from 1 minus its value, so the first call begins
        /// at 0. A call that interrupts a run at 0.4 continues from 0.6.
        /// </summary>
        float toggleProgress = 1f;
        IEnumerator Toggle() {
            var inventoryTransform = EntryContainer.GetComponent<RectTransform>();
            switch (renderMode) {
                case InventoryRenderMode.Screen:
                    toggleProgress = 1f - toggleProgress;
                    var startPos = new Vector2(0.0f, inventoryTransform.anchoredPosition.y);
                    // Hidden places the container its own height below the anchor. Shown sits 10
                    // units above the anchor.
                    var hiddenPos = new Vector2(0.0f, -inventoryTransform.sizeDelta.y);
                    var shownPos = new Vector2(0.0f, 10.0f);

                    while (toggleProgress < 1f) {
                        // At animationSpeed 1, a run from 0 takes about one second. Lerp clamps
                        // the final step, so a value past 1 lands exactly on the target.
                        toggleProgress += Time.deltaTime * animationSpeed;
                        // Heads to the shown position when the panel is not visible and to the
                        // hidden position when it is. Each run starts from the container's current
                        // y.
                        if (!visible) {
                            inventoryTransform.anchoredPosition = Vector2.Lerp(startPos, shownPos, toggleProgress);
                        } else {
                            inventoryTransform.anchoredPosition = Vector2.Lerp(startPos, hiddenPos, toggleProgress);
                        }
                        yield return null;
                    }
                    break;
                case InventoryRenderMode.World:
                    break;
            }

        }

        /// <summary>
        /// Mirrors the bar's anchored x around its anchor. Calling it twice restores the original
        /// position.
        /// </summary>
        public void FlipInventory() {
            var barTransform = GetComponent<RectTransform>();
            var a = barTransform.anchoredPosition;
            barTransform.anchoredPosition = new Vector2(-a.x, a.y);
        }

        public ChangeInvetory Do {
            get {
                // Each read returns a new ChangeInvetory instance.
                return ScriptableObject.CreateInstance<ChangeInvetory>();
            }
        }

        public ChangeUIElement DoHide {
            get {
                var change = ScriptableObject.CreateInstance<ChangeUIElement>();
                change.targetUI = name;
                change.visibiltity = ChangeUIElement.VisibiltiyMode.Hide;
                return change;
            }
        }

        public ChangeUIElement DoShow {
            get {
                var change = ScriptableObject.CreateInstance<ChangeUIElement>();
                change.targetUI = name;
                change.visibiltity = ChangeUIElement.VisibiltiyMode.Show;
                return change;
            }
        }

        string IInterfaceElement.name {
            get {
                return name;
            }
        }

        GameObject IInterfaceElement.gameObject {
            get {
                return gameObject;
            }
        }
    }
}
