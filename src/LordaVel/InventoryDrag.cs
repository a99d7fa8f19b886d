/*
 * Lets the player drag an entry out of the inventory panel and drop it on another entry, on a
 * scene entity or into the room. OnBeginDrag moves the entry under the inventory root, selects its
 * item and subscribes to TriggeredGameEvent, so that any game event during the drag returns the
 * entry. OnDrag makes the entry follow the pointer. Once the pointer leaves EntryDragArea, OnDrag
 * hides the inventory and asks the current room to place the item, handing the drag over to the
 * placed world object. OnEndDrag either triggers a "combine" game event or places the item, and
 * then always puts the entry back in its container.
 */
using LordaVel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LordaVel {
    public class InventoryDrag : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {

        InventoryUI _inventory;
        InventoryEntryUI _entry;

        public InventoryUI inventory {
            get {
                if (_inventory == null) {
                    _inventory = GetComponentInParent<InventoryUI>();
                }
                return _inventory;
            }
        }

        public InventoryEntryUI entry {
            get {
                if (_entry == null) {
                    _entry = GetComponent<InventoryEntryUI>();
                }
                return _entry;
            }
        }

        /// <summary>
        /// Returns true if any UI raycast hit under the pointer is the inventory's EntryDragArea
        /// object. The order of the hits does not matter.
        /// </summary>
        private bool RaycastForInventory(PointerEventData eventData) {
            var results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, results);
            foreach (var result in results) {
                if (result.gameObject == inventory.EntryDragArea) {
                    return true;
                }
            }

            return false;
        }

        public void OnBeginDrag(PointerEventData eventData) {
            entry.inDrag = true;
            // Reparents the entry out of EntryContainer so that it can move freely while it is
            // being dragged.
            transform.SetParent(inventory.transform, false);
            inventory.selected = entry.item;
            Content.Instance.ResetIdleTime();

            // Removes the handler before adding it, so a second begin-drag does not subscribe it
            // twice.
            Content.TriggeredGameEvent -= HandlEventWhileDrag;
            Content.TriggeredGameEvent += HandlEventWhileDrag;
        }

        /// <summary>
        /// Any game event that fires while the drag is active cancels the drag. The entry goes back
        /// into the container and the handler unsubscribes itself.
        /// </summary>
        public void HandlEventWhileDrag(GameEvent evt) {
            if (entry.inDrag) {
                BackToInventory();
                Content.TriggeredGameEvent -= HandlEventWhileDrag;
            }
        }

        public void OnDrag(PointerEventData eventData) {
            // Ignores drag updates after the drag was cancelled by a game event.
            if (!entry.inDrag) return;
            Content.Instance.ResetIdleTime();

            // Only x and y follow the pointer. The entry keeps its own z.
            transform.position = new Vector3(eventData.position.x, eventData.position.y, transform.position.z);
            if (inventory.visible) {
                // While the pointer stays over the drag area, the entry remains a UI element
                // inside the panel.
                if (RaycastForInventory(eventData)) {
                    return;
                }

                // Hiding the inventory here means that later OnDrag calls skip this block, so
                // placement is requested only once. It also sends OnEndDrag down its scene branch.
                inventory.visible = false;

                var future = new Future<GameObject>();
                // Runs when the room has created the world object. It reparents the entry back,
                // removes the item from the inventory (which destroys the entry's GameObject), and
                // marks the new object as dragged so that the pointer keeps moving it.
                future.ToDo = (newObj) => {
                        // Move object into the world
                        transform.SetParent(inventory.EntryContainer.transform, false);
                        inventory.Remove(entry.item);
                        var dragable = newObj.GetComponent<Dragable>();
                        if (dragable != null) {
                            dragable.SetDragged(true);
                        }
                    };

                Content.Instance.CurrentRoom.PlaceEntityIfPossible(
                        entry.item,
                        Camera.main.ScreenToWorldPoint(eventData.position),
                        true,
                        future
                    );
            }
        }

        private void BackToInventory() {
            // Back to inventory
            transform.SetParent(inventory.EntryContainer.transform, false);
            inventory.selected = null;
            entry.inDrag = false;
        }

        /// <summary>
        /// While the panel is visible, only entry-on-entry combining is possible. Otherwise the
        /// drop is tested against scene entities, and if none is hit the item is placed in the
        /// room.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData) {
            if (!entry.inDrag) return;

            // Unsubscribes before any combine event is triggered below, so the drag handler cannot
            // react to it.
            Content.TriggeredGameEvent -= HandlEventWhileDrag;

            if (inventory.visible) {
                // In the inventory (not dragging_
                var results = new List<RaycastResult>();
                EventSystem.current.RaycastAll(eventData, results);
                foreach (var result in results) {
                    var entryUI = result.gameObject.GetComponent<InventoryEntryUI>();
                    // Uses the first hit that is a different entry. The event carries the dragged
                    // item's name first and the target's name second.
                    if (entryUI && entryUI != entry) {
                        new GameEvent("combine",
                            entry.item.name,
                            entryUI.item.name
                            ).Trigger();
                        break;
                    }
                }
            } else {
                // Check if we can combine the item with the scene
                bool combined = false;

                var ray = Camera.main.ScreenPointToRay(EvilInput.pointerPosition);
                // A 2D physics raycast along the camera ray through the pointer, limited to the
                // entity layer mask.
                RaycastHit2D[] hits = Physics2D.RaycastAll(ray.origin, ray.direction, float.PositiveInfinity, (int)Content.Instance.EntityLayerMask);

                foreach (var hit in hits) {
                    var combineEntity = hit.collider.gameObject.GetComponent<Entity>();
                    if (combineEntity == null) {
                        // A hit collider may belong to an EntityState rather than an Entity. In
                        // that case its owning entity is used.
                        var state = hit.collider.gameObject.GetComponent<EntityState>();
                        if (state != null) {
                            combineEntity = state.entity;
                        }
                    }

                    if (combineEntity != null) {
                        // For a marked entity that is not the player, the combine event fires only
                        // in the WalkTo callback. Just before it fires, the player is turned
                        // toward the entity and, for an NPC, the entity is turned back toward the
                        // player.
                        if (combineEntity.marker != null && combineEntity.contentEntity != Content.Instance.PlayerEntity) {
                            combineEntity.WalkTo(() => {
                                Content.Instance.PlayerEntity.LookAt((ContentEntity)combineEntity);
                                if (combineEntity.isNPC) {
                                    combineEntity.contentEntity.LookAt(Content.Instance.PlayerEntity);
                                }
                                new GameEvent("combine",
                                    entry.item.name,
                                    combineEntity.contentEntity.name
                                    ).Trigger();
                            });
                        } else {
                            new GameEvent("combine",
                                entry.item.name,
                                combineEntity.contentEntity.name
                                ).Trigger();
                        }
                        combined = true;
                        // Only the first entity found is combined with.
                        break;
                    }
                }

                if (!combined) {
                    Content.Instance.CurrentRoom.PlaceEntityIfPossible(entry.item, Camera.main.ScreenToWorldPoint(eventData.position), true);
                }
            }

            // Runs for every completed drag, which clears the selection and the inDrag flag
            // whatever happened above.
            BackToInventory();
        }
    }
}
