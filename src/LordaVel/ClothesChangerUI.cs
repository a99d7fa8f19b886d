/*
 * Panel that shows one button per cloth group of the parent entity's SkinChanger, where pressing a
 * button cycles that group to its next allowed cloth. SetUpButtons resizes grid cells for small
 * screens and clears the old buttons. It pushes the empty-slot and forbidden-cloth settings into
 * the changer, then adds buttons for groups that have an icon, are allowed, and are not blocked by
 * a worn cloth. All visibility changes go through the visible property, which toggles Container
 * and raises VisibilityChange only when the value actually changes. When a ScreenUIFollow parent
 * exists, the panel stays transparent for one frame while it is repositioned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using LordaVel.Scripting;
using UnityEngine.EventSystems;

namespace LordaVel
{
    public class ClothesChangerUI : MonoBehaviour, IInterfaceElement, IUIFollowElement
    {
        /// <summary>
        /// Each instance's first child must carry an Image, which receives the group icon.
        /// </summary>
        public GameObject buttonPrefab;
        public GameObject Container;
        [HideInInspector]
        public bool allowEmptySlot = false;

        private CanvasGroup _UICanvasGroup;
        public CanvasGroup UICanvasGroup {
            get {
                if (_UICanvasGroup == null) {
                    _UICanvasGroup = GetComponent<CanvasGroup> ();
                }
                return _UICanvasGroup;
            }
        }

        private GameObject _UIWrapper;


        public GameObject UIWrapper {
            get {
                if (_UIWrapper == null) {
                    // Looks up a direct child named "Wrapper" once and caches it.
                    _UIWrapper = transform.Find ("Wrapper").gameObject;
                }
                return _UIWrapper;
            }
        }

        private LayoutGroup _UILayoutGroup;


        public LayoutGroup UILayoutGroup {
            get {
                if (_UILayoutGroup == null && UIWrapper != null) {
                    _UILayoutGroup = _UIWrapper.GetComponent<LayoutGroup> ();
                }
                return _UILayoutGroup;
            }
        }

        private GameObject _UIContent;

        public GameObject UIContent {
            get {
                if (_UIContent == null && UIWrapper != null) {
                    // "Content" is looked up as a child of Wrapper, not of this object.
                    _UIContent = _UIWrapper.transform.Find ("Content").gameObject;
                }

                return _UIContent;
            }
        }

        UIFollowElementArrowDirection _CurrentArrowDirection;

        public UIFollowElementArrowDirection CurrentArrowDirection {
            get {
                return _CurrentArrowDirection;
            }
            set {
                _CurrentArrowDirection = value;
            }
        }

        ScreenUIFollow _UIFollow;

        private ScreenUIFollow UIFollow {
            get {
                if (_UIFollow == null) {
                    _UIFollow = GetComponentInParent<ScreenUIFollow> ();
                }
                return _UIFollow;
            }
        }

        private Vector2 originalCellSize;
        private GridLayoutGroup _grid;

        /// <summary>
        /// The grid's cell size is recorded the first time it is found, including on inactive
        /// children. Every later resize therefore scales from that original size rather than
        /// compounding.
        /// </summary>
        private GridLayoutGroup grid {
            get {
                if (_grid == null) {
                    _grid = GetComponentInChildren<GridLayoutGroup> (true);
                    if (_grid != null) {
                        originalCellSize = _grid.cellSize;
                    }
                }

                return _grid;
            }
        }

        /// <summary>
        /// Applied only on screens under 10 inches. Example: original 100x100 cells with factor 1.5
        /// become 150x150, and larger screens get 100x100 back.
        /// </summary>
        public float cellScaleFactor = 1;

        /// <summary>
        /// When left empty, the entity getter searches this object and its parents.
        /// </summary>
        [SerializeField]
        [Tooltip("The Entity Component connected to this DialogueBox. If not set the system will try to find the Entity in the parent GameObject.")]
        private Entity _entity;


        [HideInInspector]
        public List<string> allowedClothGroups = new List<string> ();
        [HideInInspector]
        public List<string> forbiddenClothes = new List<string> ();

        public void SetUpButtons ()
        {
            if (grid != null && ScreenUtil.ScreenInchSize () < 10) {
                grid.cellSize = originalCellSize * cellScaleFactor;
            } else if (grid != null) {
                grid.cellSize = originalCellSize;
            }
            // Destroy takes effect at the end of the frame, so old buttons still exist while the
            // new ones are added.
            foreach (Transform child in Container.transform) {
                Destroy (child.gameObject);
            }

            SkinChanger changer = TargetEntity.skinChanger;
            if (changer != null) {
                // IncreaseSelected reads these two settings from the changer, so they must be
                // pushed in before any button is pressed.
                changer.allowEmptySlot = allowEmptySlot;
                changer.forbiddenClothes = forbiddenClothes;
                foreach (ClothGroup group in changer.clothesGroups) {
                    bool blocked = false;
                    // A group is hidden while any of its blocking clothes is worn in the top cloth
                    // stack.
                    foreach (string blockingCloth in group.blockingClothes) {
                        if (changer.entity.contentEntity.ClothStack.top.settings.Exists (e => e.cloth == blockingCloth)) {
                            blocked = true;
                            break;
                        }
                    }
                    if (group.icon != null && allowedClothGroups.Contains (group.name) && !blocked) {
                        GameObject clothChangerButton = Instantiate (buttonPrefab, Vector3.zero, Quaternion.identity);
                        // Passing false keeps the prefab's local layout values under Container
                        // instead of preserving its world position.
                        clothChangerButton.transform.SetParent (Container.transform, false);
                        clothChangerButton.transform.GetChild (0).GetComponent<Image> ().sprite = group.icon;
                        // Copied into a local so each listener refers to its own group.
                        ClothGroup backup = group;
                        EventTrigger trigger = clothChangerButton.AddComponent<EventTrigger> ();
                        var pointerDown = new EventTrigger.Entry ();
                        // The group cycles on pointer press, not on click release.
                        pointerDown.eventID = EventTriggerType.PointerDown;
                        pointerDown.callback = new EventTrigger.TriggerEvent ();
                        pointerDown.callback.AddListener ((eventData) => {
                            changer.IncreaseSelected (backup);
                        });
                        trigger.triggers.Add (pointerDown);
                    }
                }

                if (UIFollow != null) {
                    StartCoroutine (UpdatePositionOnAddOptions ());
                }
            }
        }

        /// <summary>
        /// Alpha stays 0 for one frame, so DefinePosition runs a frame after the buttons were added
        /// and the panel then reappears at its new place.
        /// </summary>
        IEnumerator UpdatePositionOnAddOptions ()
        {
            UICanvasGroup.alpha = 0;
            yield return null;
            UIFollow.DefinePosition ();
            UICanvasGroup.alpha = 1;
        }

        void Start ()
        {
            // Because the setter acts only on a change, this hides Container and raises the event
            // only when _visible was serialized as true.
            visible = false;
        }

        public void Show (bool animate = false)
        {
            visible = true;
        }

        public void Hide (bool animate = false)
        {
            visible = false;
        }

        [SerializeField]
        private bool _visible;

        public bool visible {
            get {
                return _visible;
            }
            set {
                // Setting the same value again is a no-op, so listeners get one event per real
                // change.
                if (value != _visible) {
                    _visible = value;
                    Container.SetActive (_visible);
                    OnChangeVisibilty (_visible);
                }
            }
        }

        /// <summary>
        /// Event call when the visibilty of the UI element changes.
        /// </summary>
        public event UIChangeVisibility VisibilityChange;

        /// <summary>
        /// Removes all EventListeners from this element
        /// </summary>
        public void ClearEventListeners ()
        {
            // A snapshot of the invocation list is taken first, then each subscriber is removed
            // from the event.
            System.Delegate[] subscribers = VisibilityChange != null ? VisibilityChange.GetInvocationList () : null;
            if (subscribers != null) {
                foreach (UIChangeVisibility subscriber in subscribers) {
                    VisibilityChange -= subscriber;
                }
            }
        }

        /// <summary>
        /// Shows the Element and blocks further movement until the panel is closed again.
        /// </summary>
        public void Highlight ()
        {
            visible = true;
        }


        private bool _disableOnRoomChange = false;

        public bool disableOnRoomChange {
            get {
                return _disableOnRoomChange;
            }
        }

        private bool _preventMovementBeforeHiding = false;

        public bool preventMovementBeforeHiding {
            get {
                return _preventMovementBeforeHiding;
            }
        }

        /// <summary>
        /// Hides the panel whatever the click data contains.
        /// </summary>
        public void HideOnMovement (AreaClickEventData data)
        {
            visible = false;
        }

        /// <summary>
        /// The snapshot carries only visibility, and restoring it goes through the visible setter.
        /// </summary>
        public _InterfaceState state {
            get {
                return new _InterfaceState {
                    visible = this.visible,
                };
            }
            set {
                this.visible = value.visible;
            }
        }

        protected virtual void OnChangeVisibilty (bool state)
        {
            // The event is copied to a local before the null check and the call.
            UIChangeVisibility handler = VisibilityChange;
            if (handler != null) {
                handler (this, state);
            }
        }

        /// <summary>
        /// Each read creates a new ChangeUIElement instance targeting this panel by its object
        /// name.
        /// </summary>
        public ChangeUIElement DoHide {
            get {
                ChangeUIElement app = ScriptableObject.CreateInstance<ChangeUIElement> ();
                app.targetUI = this.name;
                app.visibiltity = ChangeUIElement.VisibiltiyMode.Hide;
                return app;
            }
        }

        public ChangeUIElement DoShow {
            get {
                ChangeUIElement app = ScriptableObject.CreateInstance<ChangeUIElement> ();
                app.targetUI = this.name;
                app.visibiltity = ChangeUIElement.VisibiltiyMode.Show;
                return app;
            }
        }

        #region implemented abstract members of IInterfaceElement

        string IInterfaceElement.name {
            get {
                return base.name;
            }
        }


        GameObject IInterfaceElement.gameObject {
            get {
                return base.gameObject;
            }
        }

        #endregion

        #region IUIFollowElement implementation

        GameObject IUIFollowElement.gameObject {
            get {
                return base.gameObject;
            }
        }

        #endregion

        public Entity entity {
            get {
                if (_entity == null) {
                    _entity = GetComponentInParent<Entity> ();
                }
                return _entity;
            }
        }
        /// <summary>
        /// Null when no Entity is found on this object or its parents.
        /// </summary>
        public ContentEntity TargetEntity {
            get {
                if (entity == null) {
                    return null;
                }
                return entity.contentEntity;
            }
        }
    }
}
