/*
 * Acts as an entity's default action that opens the shared ClothesChangerUI panel with this
 * entity's cloth rules. DefaultAction fires an "activate" game event and hands Trigger a callback
 * that copies the allowed groups, empty-slot flag and forbidden clothes into the panel, rebuilds
 * its buttons and shows it. The component listens to the panel's VisibilityChange from Start and
 * OnEnable and stops listening on disable or destroy. When the panel is hidden, only the instance
 * whose allowedClothGroups list the panel currently holds fires "deactivate".
 */
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    public class ClothesChangerActivate : MonoBehaviour, IDefaultAction
    {
        public bool allowEmptySlot = false;
        private Entity _entity;
        private ClothesChangerUI _UI;

        /// <summary>
        /// Assigned to the panel by reference, so it must stay the same list object for the
        /// reference check in VisiblityChange to match.
        /// </summary>
        public List<string> allowedClothGroups = new List<string>();
        public List<string> forbiddenClothes = new List<string>();
        public bool _Active = true;

        #region implemented abstract members of IDefaultAction
        public string description {
            get {
                return "activate ClothChanger";
            }
        }

        public bool actionActive {
            get {
                return _Active;
            }
        }
        #endregion

        public MonoBehaviour component {
            get {
                return this;
            }
        }

        private Entity entity {
            get {
                if (_entity == null) {
                    _entity = GetComponent<Entity> ();
                }
                return _entity;
            }
        }

        /// <summary>
        /// Finds the first ClothesChangerUI in the scene and caches it. When none exists it stays
        /// null and the subscription code is skipped.
        /// </summary>
        private ClothesChangerUI UI {
            get {
                if (_UI == null) {
                    _UI = FindObjectOfType<ClothesChangerUI>();
                }
                return _UI;
            }
        }

        void Start ()
        {
            if (UI != null) {
                // Removing before adding keeps a single subscription when both Start and OnEnable
                // run on the first activation.
                UI.VisibilityChange -= VisiblityChange;
                UI.VisibilityChange += VisiblityChange;
            }
        }

        void OnEnable ()
        {
            if (UI != null) {
                UI.VisibilityChange -= VisiblityChange;
                UI.VisibilityChange += VisiblityChange;
            }
        }

        void OnDisable ()
        {
            if (UI != null) {
                UI.VisibilityChange -= VisiblityChange;
            }
        }

        void OnDestroy ()
        {
            if (UI != null) {
                UI.VisibilityChange -= VisiblityChange;
            }
        }

        [Triggering("deactivate")]
        public void VisiblityChange (IInterfaceElement ie, bool visibilityState)
        {
            // Closing the panel fires a "deactivate" event for this entity's content entity. The
            // panel is shared, so only the changer whose lists it holds, the one that opened it,
            // fires.
            if (visibilityState == false && UI.allowedClothGroups == allowedClothGroups) {
                new GameEvent ("deactivate", new string[] {
                    entity.contentEntity.name
                }).Trigger ();
            }
        }

        [Triggering("activate")]
        public void DefaultAction ()
        {
            // The panel setup runs inside the callback handed to Trigger, not directly here.
            new GameEvent ("activate", new string[] {
                entity.contentEntity.name
            }).Trigger (() => {
                UI.allowedClothGroups = allowedClothGroups;
                UI.allowEmptySlot = allowEmptySlot;
                UI.forbiddenClothes = forbiddenClothes;
                UI.SetUpButtons ();
                UI.Highlight ();
            });
        }
    }

}
