/*
 * Makes a UI element that is shown and hidden by switching its GameObject on and off, and that can
 * briefly pulse its scale to draw attention. Visibility changes go through the visible property,
 * which records that visibility was set, toggles the object and raises VisibilityChange. Highlight
 * sets needsHighlight, which starts the pulse coroutine if the object is active. If the object is
 * inactive, the request is kept and OnEnable starts it later. OnDisable stops any running pulse
 * and clears the request. Awake and Start both record baseScale, and the pulse always returns to
 * that scale.
 */
using LordaVel.Scripting;
using System.Collections;
using UnityEngine;

namespace LordaVel {

    public class HighlightUIButton : MonoBehaviour, IInterfaceElement {
        private RectTransform _rectTransform;
        public bool VisibleOnStart = true;
        public float HighlightEnlarge = 0.1f;
        public float HighlightDuration = 0.7f;

        private Vector3 baseScale;
        private Coroutine highlightCoroutine;

        /// <summary>
        /// Set by the visible setter so that Start does not overwrite a visibility chosen by code
        /// that ran before Start.
        /// </summary>
        bool _visibilityWasSet = false;

        private bool _disableOnRoomChange = false;
        private bool _preventMovementBeforeHiding = false;

        public void Show(bool animate = false) {
            visible = true;
        }

        public void Hide(bool animate = false) {
            visible = false;
        }

        RectTransform rectTransform {
            get {
                if (_rectTransform == null) {
                    _rectTransform = GetComponent<RectTransform>();
                }

                return _rectTransform;
            }
        }

        /// <summary>
        /// Grows and shrinks the scale along half a sine wave over HighlightDuration seconds. With
        /// HighlightEnlarge 0.1 and HighlightDuration 0.7, at t = 0.35 the factor is sin(π/2) = 1
        /// and the scale is 1.1 × baseScale; at 0 and 0.7 it is baseScale.
        /// </summary>
        private IEnumerator HighlightCoroutine() {
            float t = 0f;
            Vector3 originalScale = baseScale;
            while (t < HighlightDuration) {
                var currentEnlarge = HighlightEnlarge * Mathf.Sin(Mathf.PI * (t / HighlightDuration));
                rectTransform.localScale = originalScale + currentEnlarge * originalScale;
                yield return null;
                // Time is advanced after the yield, so the first frame uses t = 0 and shows the
                // unscaled size.
                t += Time.deltaTime;
            }
            // Forces the exact base scale at the end, because the last sampled frame stops short
            // of t = HighlightDuration.
            rectTransform.localScale = originalScale;
            // Clears the pending request so that a later OnEnable does not replay a finished
            // pulse.
            needsHighlight = false;
        }

        void Awake() {
            // Captured here as well, so a Highlight call before Start pulses around the real scale.
            baseScale = rectTransform.localScale;
        }

        void Start() {
            if (!_visibilityWasSet) {
                visible = VisibleOnStart;
            }
            // Captured again after visibility is applied.
            baseScale = rectTransform.localScale;
        }

        public event UIChangeVisibility VisibilityChange;

        protected virtual void OnChangeVisibilty(bool state) {
            UIChangeVisibility handler = VisibilityChange;
            if (handler != null) handler(this, state);
        }

        /// <summary>
        /// Reads activeInHierarchy, so the element reports hidden while any parent is inactive,
        /// even after it was set active. The setter raises VisibilityChange on every assignment,
        /// including one that does not change the state.
        /// </summary>
        public bool visible {
            get {
                return gameObject.activeInHierarchy;
            }
            set {
                _visibilityWasSet = true;
                gameObject.SetActive(value);
                OnChangeVisibilty(value);
            }
        }
        public bool disableOnRoomChange {
            get {
                return _disableOnRoomChange;
            }
        }

        public bool preventMovementBeforeHiding {
            get {
                return _preventMovementBeforeHiding;
            }
        }

        /// <summary>
        /// Detaches every delegate in the invocation list one by one, leaving the event with no
        /// subscribers.
        /// </summary>
        public void ClearEventListeners() {
            //Clear outside event listeners
            if (VisibilityChange != null) {
                System.Delegate[] invocationList = VisibilityChange.GetInvocationList();
                if (invocationList != null) {
                    foreach (UIChangeVisibility method in invocationList) {
                        VisibilityChange -= method;
                    }
                }
            }
        }


        bool _needsHighlight = false;
        /// <summary>
        /// Setting true starts or restarts the pulse immediately when the object is active. Setting
        /// false only lowers the flag and does not stop a pulse that is already running.
        /// </summary>
        bool needsHighlight {
            get {
                return _needsHighlight;
            }
            set {
                if (value) {
                    StartHighlight();
                }
                _needsHighlight = value;
            }
        }



        public void Highlight() {
            needsHighlight = true;
        }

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

        /// <summary>
        /// Stops any running pulse first, so repeated calls restart from the base scale rather than
        /// stacking two coroutines on the same transform.
        /// </summary>
        void StartHighlight() {
            if (highlightCoroutine != null) {
                StopCoroutine(highlightCoroutine);
                highlightCoroutine = null;
            }
            // StartCoroutine cannot run on an inactive object. The request is left to OnEnable
            // instead.
            if (gameObject.activeInHierarchy) {
                highlightCoroutine = StartCoroutine(HighlightCoroutine());
            }
        }

        void OnEnable() {
            if (needsHighlight) {
                StartHighlight();
            }
        }

        void OnDisable() {
            if (highlightCoroutine != null) {
                StopCoroutine(highlightCoroutine);
                highlightCoroutine = null;
            }

            needsHighlight = false;
        }

        public void HideOnMovement(AreaClickEventData data) {
        }

        /// <summary>
        /// Each read creates a new ChangeUIElement asset that targets this element by its
        /// GameObject name. The same holds for DoShow.
        /// </summary>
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
