/*
 * Represents one slot in the inventory panel. It holds a ContentEntity and its icon, tints its
 * "Icon" child image with the panel's SelectedHighlightColor while selected, and turns button
 * clicks into an "inventoryClick" game event. Child and parent components are looked up on first
 * use and then cached.
 */
using UnityEngine;
using UnityEngine.Events;
using LordaVel;
using UnityEngine.UI;

namespace LordaVel {
    public class InventoryEntryUI : MonoBehaviour {

        [SerializeField]
        ContentEntity _item;
        public ContentEntity item {
            get {
                return _item;
            }
            set {
                _item = value;
            }
        }

        Image _image;
        Image image {
            get {
                if (_image == null) {
                    // Expects a direct child named "Icon" that has an Image component.
                    _image = transform.Find("Icon").GetComponent<Image>();
                }
                return _image;
            }
        }

        Button _button;
        Button button {
            get {
                if (_button == null) {
                    _button = GetComponentInChildren<Button>();
                }
                return _button;
            }
        }


        InventoryUI _inventoryUI;
        InventoryUI inventoryUI {
            get {
                if (_inventoryUI == null) {
                    _inventoryUI = GetComponentInParent<InventoryUI>();
                }
                return _inventoryUI;
            }
        }

        [SerializeField]
        Sprite _icon;
        public Sprite icon {
            get {
                return _icon;
            }
            set {
                // Also writes the sprite to the icon image, which is resolved on first use, so
                // setting the icon updates the slot at once.
                image.sprite = value;
                _icon = value;
            }
        }

        bool _selected;
        /// <summary>
        /// Set by InventoryDrag while this entry is being dragged.
        /// </summary>
        public bool inDrag = false;

        public bool selected {
            get {
                return _selected;
            }
            set {
                if (value) {
                    // White is the untinted state, so deselecting restores the sprite's own
                    // colours.
                    image.color = inventoryUI.SelectedHighlightColor;
                } else {
                    image.color = Color.white;
                }
                _selected = value;
            }
        }

        [Triggering(new string[] { "inventoryClick" })]
        public void ButtonClick() {
            // Clicks are ignored during a drag. After the event has been handled, its callback
            // reopens the inventory panel.
            if (!inDrag) {
                new GameEvent("inventoryClick", (string)item).Trigger(() => {
                    inventoryUI.visible = true;
                });
            }
        }

        void Start() {
            button.onClick.AddListener(ButtonClick);
        }

        void Update() {
        }
    }
}
