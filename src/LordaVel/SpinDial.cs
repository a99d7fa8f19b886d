/*
 * Turns pointer drags around an entity into a dial angle that snaps into NumberOfPositions evenly
 * spaced slots and optionally mirrors that slot into a named SavedVariable. StartDetection records
 * the pointer's starting angle. Each Detect call adds the signed angle change to currentSpin, and
 * StopDetection snaps back or rounds to the nearest slot. Every write to currentSpin goes through
 * its setter, which pushes the slot into the bound variable and rotates the sprite and any snapped
 * tool. HandleVariableChange carries outside variable changes back into the dial, guarded by
 * _currentlySetting so the two directions do not feed each other.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
namespace LordaVel
{
    /// <summary>
    /// A dial that can be spun into a number of discrete positions.
    /// </summary>
    public class SpinDial : MonoBehaviour, IGestureDetector, IEntityBehaviour
    {
        /// <summary>
        /// WhileSpinning makes the clip loop while the pointer keeps moving. OnEveryPosition
        /// restarts the clip from its start each time the dial crosses into another slot.
        /// </summary>
        public enum AudioFeedbackType { None, WhileSpinning, OnEveryPosition }

        private Entity _entity;

        /// <summary>
        /// The number of different positions of the dial
        /// </summary>
        [Tooltip("The number of different positions of the dial")]
        public int NumberOfPositions = 2;
        /// <summary>
        /// The offset of the positions in degree. First position will start at the given offset.
        /// </summary>
        [Tooltip("The offset of the positions in degree. First position will start at the given offset.")]
        public float PositionOffset;
        /// <summary>
        /// Enable or disable Spinning functionality.
        /// </summary>
        [Tooltip("Enable or disable Spinning functionality.")]
        public bool CanSpin = true;
        /// <summary>
        /// Check if spinning should also spin the sprite rendering.
        /// </summary>
        [Tooltip("Check if spinning should also spin the sprite rendering.")]
        public bool RotateSprite = true;
        /// <summary>
        /// Check if spinning should also spin the attached tool.
        /// </summary>
        [Tooltip("Check if spinning should also spin the attached tool.")]
        public bool RotateAttachedTool = true;
        /// <summary>
        /// Check if the Attached tool should go back into the original rotation if unsnapped.
        /// </summary>
        [Tooltip("Check if the Attached tool should go back into the original rotation if unsnapped.")]
        public bool ResetRotationOfAttachedTool = true;
        /// <summary>
        /// The saved variable to reflect the current spinposition.
        /// </summary>
        [SavedVariableName, Tooltip("The saved variable to reflect the current spinposition.")]
        public string UsedVariable;
        /// <summary>
        /// When set, LoadValue forces the dial, and the bound variable if one is found, to
        /// ResetSpinValue during Awake, replacing any stored position.
        /// </summary>
        public bool ResetSpinOnAwake;
        public int ResetSpinValue;
        /// <summary>
        /// Resolved from UsedVariable by LoadValue; it stays null when no variable by that name
        /// exists, and then the setter of currentSpin writes nothing back.
        /// </summary>
        private SavedVariable _UsedVariable;
        /// <summary>
        /// Check if the attached tool should be unsnapped when the gesture is over.
        /// </summary>
        [Tooltip("Check if the attached tool should be unsnapped when the gesture is over.")]
        public bool AutoUnSnapAttachedTool;
        /// <summary>
        /// Check if the skrew should snap back to its original position if its released before finishing the spin.
        /// </summary>
        [Tooltip("Check if the skrew should snap back to its original position if its released before finishing the spin.")]
        public bool SnapBackAtEnd;
        /// <summary>
        /// Check if the skrew should snap to the nearest position if to spinning ends. If SnapBack at end is checked this option will be ignored.
        /// </summary>
        [Tooltip("Check if the skrew should snap to the nearest position if to spinning ends. If SnapBack at end is checked this option will be ignored.")]
        public bool SnapToPositionAtEnd;

        /// <summary>
        /// The minimum spin, in degrees, needed to detect a spin Gesture.
        /// </summary>
        [Tooltip("The minimum spin, in degrees, needed to detect a spin Gesture.")]
        public float SpinThreshold = 3f;
        /// <summary>
        /// The gesture is enabled by any attached tool. If the gesture should only be enabled by specific attached tool use EnableByAttachedTool.
        /// </summary>
        [Tooltip("The gesture is enabled by any attached tool. If the gesture should only be enabled by specific attached tool use EnableByAttachedTool.")]
        public bool EnabledByAttachment;

        /// <summary>
        /// The possible types of tools (corresponding specified in the SnapTypes list on the snapable component) that are needed be attached to enabled this interaction. If the field is empty there is no need to attach a tool to performe the spin gesture on this.
        /// </summary>
        [Tooltip("The possible types of tools (corresponding specified in the SnapTypes list on the snapable component) that are needed be attached to enabled this interaction. If the field is empty there is no need to attach a tool to performe the spin gesture on this.")]
        [SerializeField]
        public List<string> EnabledByAttachedTools = new List<string>();

        /// <summary>
        /// If checked the object snapped to this will also be spinable.
        /// </summary>
        [Tooltip("If checked the object snapped to this will also be spinable.")]
        [SerializeField]
        private bool _ExposeToSnapped;

        [Header("AudioFeedback")]
        [SerializeField]
        private AudioSource _audioSource;
        /// <summary>
        /// Awake reads this once to set looping on the audio source, so changing it later does not
        /// switch looping on or off.
        /// </summary>
        public AudioFeedbackType audioFeedback;

        #region IGestureDetector implementation

        public MonoBehaviour component
        {
            get
            {
                return this;
            }
        }

        public string description
        {
            get
            {
                return "spin";
            }
        }


        #endregion

        #region IEntityBehaviour implementation

        public Entity entity
        {
            get
            {
                // The result is cached. If this object has no Entity, the one referenced by an
                // EntityState on the same object is used instead.
                if (_entity == null)
                {
                    _entity = GetComponent<Entity>();
                    if (_entity == null)
                    {
                        var entityState = GetComponent<EntityState>();
                        if (entityState != null) _entity = entityState.entity;
                    }
                }
                return _entity;
            }
        }

        #endregion

        /// <summary>
        /// The width of one slot in degrees, for example 90 for 4 positions.
        /// </summary>
        private float PositionSpace { get { return 360f / NumberOfPositions; } }


        /// <summary>
        /// Wraps any integer, including negative ones from a spin past zero, through MathUtil.Mod
        /// with NumberOfPositions.
        /// </summary>
        private int ToValidPosition(int i)
        {
            return MathUtil.Mod(i, NumberOfPositions);
        }

        /// <summary>
        /// Maps an angle to the nearest slot. With 4 positions and offset 0, an angle of 100 gives
        /// 100/90 = 1.11, which rounds to slot 1.
        /// </summary>
        private int RotationToPosition(float deg) {
            // C# % keeps the sign of the left operand, so -100 degrees gives -1 here before
            // ToValidPosition wraps it.
            int pos = Mathf.RoundToInt((deg - PositionOffset) / PositionSpace) % NumberOfPositions;
            return ToValidPosition(pos);
        }

        /// <summary>
        /// Inverse of RotationToPosition, giving the slot's centre angle. Slot 1 of 4 with offset 0
        /// gives 90 degrees.
        /// </summary>
        private float PositionToRoatation(int pos)
        {
            return ToValidPosition(pos) * PositionSpace + PositionOffset;
        }


        /// <summary>
        /// Derived from the continuous spin each time it is read, so the getter rounds to the
        /// nearest slot rather than returning a stored value.
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                return RotationToPosition(currentSpin);
            }
            set
            {
                SetPosition(value);
            }
        }

        /// <summary>
        /// Sets the dial to the given position.
        /// </summary>
        /// <param name="position">0 based</param>
        private void SetPosition(int position)
        {
            // Goes through the currentSpin setter, so picking a position also rotates the visuals
            // and writes the variable back.
            currentSpin = PositionToRoatation(ToValidPosition(position));
        }

        public bool ExposeToSnapped
        {
            get
            {
                return _ExposeToSnapped;
            }
        }

        public AudioSource audioSource
        {
            get
            {
                if (_audioSource == null)
                {
                    _audioSource = GetComponentInChildren<AudioSource>();
                }
                return _audioSource;
            }
        }

        /// <summary>
        /// The unwrapped angle in degrees. It may grow past 360 or below 0 as the dial is spun, and
        /// it is wrapped only when converted to a slot.
        /// </summary>
        private float _currentSpin;

        /// <value>The current spin.</value>
        private float currentSpin
        {
            get
            {
                return _currentSpin;
            }
            set
            {
                _currentSpin = value;
                if (_UsedVariable != null)
                {
                    // The flag makes HandleVariableChange return at once if the Changed event
                    // fires during this write, so the rounded slot is not fed back into
                    // currentSpin.
                    _currentlySetting = true;
                    _UsedVariable.Integer = CurrentPosition;
                    _currentlySetting = false;
                }

                if (RotateSprite)
                {
                    // The negative Z angle turns the transform clockwise for a positive spin.
                    // Detect counts a clockwise drag as positive, so the sprite follows the
                    // pointer. _originalRotation keeps the sprite's authored tilt.
                    entity.transform.localRotation = Quaternion.Euler(0, 0, -_currentSpin) * _originalRotation;
                }
                if (RotateAttachedTool && entity.IsSomethingSnappedHere)
                {

                    // _attachedOriginalRotation is captured in StartDetection with the dial's spin
                    // already removed, so this reproduces the tool's rotation at the start of the
                    // drag plus any spin since then.
                    entity.SnappedHere.transform.localRotation = Quaternion.Euler(0, 0, -_currentSpin) * _attachedOriginalRotation;
                }
            }
        }

        /// <summary>
        /// Wheter or not the gesture is currently enabled.
        /// </summary>
        /// <value><c>true</c> if gesture enabled; otherwise, <c>false</c>.</value>
        public bool GestureEnabled
        {
            get
            {
                bool hastools = EnabledByAttachedTools != null && EnabledByAttachedTools.Count > 0;
                // The gesture is on when spinning is allowed and the component is active. It also
                // needs one of two things: no attachment requirement and an empty tool list, or a
                // snapped object that matches one of EnabledByAttachedTools, with any snapped
                // object enough when the list is empty.
                return CanSpin && isActiveAndEnabled && (!EnabledByAttachment && !hastools || entity.IsSomethingSnappedHere && (!hastools || MatchUtil.AnyMatching(EnabledByAttachedTools, entity.SnappedHere.SnapTypes)));
            }
            set
            {
                // Only CanSpin is set, so assigning true can still read back false when the
                // attachment conditions fail.
                CanSpin = value;
            }
        }

        private Quaternion _originalRotation;
        private Quaternion _attachedOriginalRotation;

        void Awake()
        {
            // Must be captured before LoadValue, because setting the position runs the currentSpin
            // setter, which builds the sprite rotation from this value.
            _originalRotation = transform.localRotation;
            LoadValue();
            if (audioFeedback != AudioFeedbackType.None)
            {
                audioSource.loop = audioFeedback == AudioFeedbackType.WhileSpinning;
            }
        }

        private void LoadValue()
        {
            // The binding happens only once per component and only when the named variable exists
            // in SavedVariable.ByName. Otherwise the dial keeps its own state.
            if (_UsedVariable == null && !String.IsNullOrEmpty(UsedVariable) && SavedVariable.ByName.ContainsKey(UsedVariable))
            {
                _UsedVariable = SavedVariable.ByName[UsedVariable];
                if (ResetSpinOnAwake)
                {
                    Debug.Log("Resetting spin to " + ResetSpinValue);
                    // The reset value is written into the shared variable itself, so other
                    // listeners of that variable see the reset too.
                    _UsedVariable.Integer = ResetSpinValue;
                }
                CurrentPosition = _UsedVariable.Integer;
                // Removing before adding keeps a single subscription even if LoadValue runs again.
                _UsedVariable.Changed -= HandleVariableChange;
                _UsedVariable.Changed += HandleVariableChange;
            }
            else
            {
                if (ResetSpinOnAwake)
                {
                    // With no bound variable, the reset affects only the dial's own angle.
                    CurrentPosition = ResetSpinValue;
                }
            }
        }

        void OnDestroy()
        {
            if (_UsedVariable != null)
            {
                // Unsubscribes so the shared variable does not keep calling into a destroyed
                // component.
                _UsedVariable.Changed -= HandleVariableChange;
            }
        }

        private bool _currentlySetting;

        /// <summary>
        /// Applies a slot set from outside, which runs the currentSpin setter and rotates the
        /// visuals. The guard also drops changes raised while the dial itself is writing the
        /// variable.
        /// </summary>
        public void HandleVariableChange(SavedVariable variable)
        {
            if (_currentlySetting) return;
            _currentlySetting = true;
            CurrentPosition = variable.Integer;
            _currentlySetting = false;
        }

        #region IGestureDetector implementation

        private GestureDectectionState _CurrentState;

        public GestureDectectionState CurrentState
        {
            get
            {
                return _CurrentState;
            }
        }

        private float initialDistance;
        private float lastAngle;
        private float spinFromStart;

        public void StartDetection(PointerEventData evtData)
        {
            // The drag starts undecided. Detect switches it to DecidedTrue only once a single step
            // is larger than SpinThreshold.
            _CurrentState = GestureDectectionState.Undediced;
            var currentWorldPosition = evtData.pointerCurrentRaycast.worldPosition;
            var delta = currentWorldPosition - entity.transform.position;
            // Stored in radians. Detect converts both angles to degrees before comparing them.
            lastAngle = Mathf.Atan2(delta.y, delta.x);
            spinFromStart = 0;
            if (RotateAttachedTool && entity.SnappedHere != null)
            {
                // Multiplying by the current spin removes the dial's rotation from the tool's
                // rotation. With a spin of 90, later applying Euler(0,0,-90) to this value gives
                // back the tool's present rotation.
                _attachedOriginalRotation = Quaternion.Euler(0, 0, currentSpin) * entity.SnappedHere.transform.localRotation;
            }
        }


        #endregion

        #region IGestureDetecor implementation

        [Triggering("use")]
        public GestureDectectionState Detect(PointerEventData evtData)
        {
            var currentWorldPosition = evtData.pointerCurrentRaycast.worldPosition;
            // When the pointer has left every collider, the screen position is projected through
            // the main camera so dragging can continue outside the dial.
            if (!evtData.pointerCurrentRaycast.isValid)
            {
                currentWorldPosition = Content.Instance.MainCamera.cam.ScreenToWorldPoint(evtData.position);
            }

            var delta = currentWorldPosition - entity.transform.position;
            var currentAngle = Mathf.Atan2(delta.y, delta.x);
            // DeltaAngle returns last minus current, wrapped to the range -180 to 180, so crossing
            // the atan2 seam stays small. Moving from 179 to -179 degrees gives -2 rather than
            // 358, and clockwise motion comes out positive.
            var deltaAngle = Mathf.DeltaAngle(Mathf.Rad2Deg * currentAngle, Mathf.Rad2Deg * lastAngle);
            lastAngle = currentAngle;
            if (_CurrentState == GestureDectectionState.Undediced)
            {
                spinFromStart += deltaAngle;
                // The threshold applies to the step of a single call, not to spinFromStart. Slow
                // drags add up in spinFromStart without ever deciding the gesture.
                if (Mathf.Abs(deltaAngle) > SpinThreshold)
                {
                    if (audioFeedback == AudioFeedbackType.WhileSpinning)
                    {
                        audioSource.Play();
                    }
                    _CurrentState = GestureDectectionState.DecidedTrue;
                    // Applies the movement gathered while undecided, so the dial catches up with
                    // the pointer at the moment the gesture is recognised.
                    currentSpin = currentSpin + spinFromStart;
                }
            }
            else
                if (_CurrentState == GestureDectectionState.DecidedTrue)
            {

                if (audioFeedback == AudioFeedbackType.WhileSpinning)
                {
                    // Movement under half a degree per call counts as stopped and pauses the
                    // looping clip. Faster movement resumes it.
                    if (Mathf.Abs(deltaAngle)>0.5f)
                    {
                        if (!audioSource.isPlaying)
                        {
                            audioSource.UnPause();
                        }
                    }
                    else if (audioSource.isPlaying)
                    {
                        audioSource.Pause();
                    }
                }

                if (audioFeedback == AudioFeedbackType.OnEveryPosition)
                {
                    var pos = CurrentPosition;
                    currentSpin += deltaAngle;
                    // A slot change is found by comparing the rounded position before and after
                    // the step. The clip is restarted from zero so each crossing gives a distinct
                    // click.
                    if (CurrentPosition != pos)
                    {
                        audioSource.Stop();
                        audioSource.time = 0;
                        audioSource.Play();
                    }
                }
                else
                {
                    currentSpin += deltaAngle;
                }


                if (RotateSprite)
                {
                    entity.transform.localRotation = Quaternion.Euler(0, 0, -currentSpin) * _originalRotation;
                }
                if (RotateAttachedTool && entity.IsSomethingSnappedHere)
                {

                    entity.SnappedHere.transform.localRotation = Quaternion.Euler(0, 0, -currentSpin) * _attachedOriginalRotation;
                }
            }
            return _CurrentState;
        }


        /// <summary>
        /// Ends a drag. The spin is stored as text in the entity's parasite named by description,
        /// whichever snapping branch ran.
        /// </summary>
        public void StopDetection(PointerEventData evtData)
        {
            if (audioFeedback == AudioFeedbackType.WhileSpinning)
            {
                audioSource.Stop();
            }
            // SnapBackAtEnd takes priority, so SnapToPositionAtEnd is only used when snapping back
            // is off.
            if (_CurrentState != GestureDectectionState.Finished)
            {
                if (SnapBackAtEnd)
                {
                    // A spin of 0 returns the sprite to _originalRotation. The bound variable
                    // receives the slot for angle 0, which depends on PositionOffset.
                    currentSpin = 0;
                    if (RotateSprite)
                    {
                        entity.transform.localRotation = _originalRotation;
                    }
                    if (RotateAttachedTool && entity.IsSomethingSnappedHere)
                    {

                        entity.SnappedHere.transform.localRotation = _attachedOriginalRotation;
                    }
                }
                else if (SnapToPositionAtEnd) {
                    // Rounds to the nearest slot centre. With 4 positions, a spin of 100 becomes
                    // slot 1 and then 90 degrees, which also brings back into range a spin that
                    // went past 360.
                    CurrentPosition = RotationToPosition(currentSpin);
                    currentSpin = PositionToRoatation(CurrentPosition);
                    if (RotateSprite)
                    {
                        entity.transform.localRotation = Quaternion.Euler(0, 0, -currentSpin) * _originalRotation;
                    }
                    if (RotateAttachedTool && entity.IsSomethingSnappedHere)
                    {

                        entity.SnappedHere.transform.localRotation = Quaternion.Euler(0, 0, -currentSpin) * _attachedOriginalRotation;
                    }
                }

            }
            // Puts the detector back into its idle state, so the next drag must start again with
            // StartDetection.
            _CurrentState = GestureDectectionState.NotInitalized;

            var para = entity.contentEntity.GetOrAddParasite(description);
            para.Value = currentSpin.ToString();



        }

        /// <summary>
        /// Restores the tool's captured rotation only when both RotateAttachedTool and
        /// ResetRotationOfAttachedTool are set. It then calls UnSnap(false) on the object snapped
        /// to the entity's snap target.
        /// </summary>
        private void UnSnapAttached()
        {
            if (entity.snapTarget != null && entity.snapTarget.SnappedHere != null)
            {
                if (RotateAttachedTool && ResetRotationOfAttachedTool)
                {

                    entity.SnappedHere.transform.localRotation = _attachedOriginalRotation;
                }
                entity.snapTarget.SnappedHere.UnSnap(false);
            }
        }

        #endregion

    }
}
