using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System;
namespace LordaVel
{
    /// <summary>
    /// A Spin Gesture. Alows two opposite gestures to be identified in one instance of this class.
    /// </summary>
    public class SpinGesture : MonoBehaviour, IGestureDetector, IEntityBehaviour
    {

        private Entity _entity;


        /// <summary>
        /// Enable or disable Spinning functionality.
        /// </summary>
        [Tooltip("Enable or disable Spinning functionality.")]
        public bool CanSpin = true;
        /// <summary>
        /// The number of degrees needed to trigger a successfull spin.
        /// </summary>
        [Tooltip("The number of degrees needed to trigger a successfull spin.")]
        public float SpinNeeded = 360;
        /// <summary>
        /// Wheather or not the spin can spin the other way around.
        /// </summary>
        [Tooltip("Wheather or not the spin can spin the other way around.")]
        public bool CanSpinTheOtherWayAround;
        /// <summary>
        /// Wheater or not the spin should end if zero is reached. If not checked the spin can also go to minus Spin Needed Degrees.
        /// </summary>
        [Tooltip("Wheater or not the spin should end if zero is reached. If not checked the spin can also go to minus Spin Needed Degrees.")]
        public bool StopOnZero = true;
        /// <summary>
        /// Wheather or not a fail event should be triggered if the other end of the spin is reached.
        /// </summary>
        [Tooltip("Wheather or not a fail event should be triggered if the other end of the spin is reached.")]
        public bool FailIfSpinnedTheWrongWay = true;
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
        /// Check if the attached tool should be unsnapped when the gesture is over.
        /// </summary>
        [Tooltip("Check if the attached tool should be unsnapped when the gesture is over.")]
        public bool AutoUnSnapAttachedTool;
        /// <summary>
        /// Check if the skrew should snap back to its original position if its released before finishing the spin.
        /// </summary>
        [Tooltip("Check if the skrew should snap back to its original position if its released before finishing the spin.")]
        public bool SnapBackOnFail;
        /// <summary>
        /// The minimum spin, in degrees, needed to detect a spin Gesture.
        /// </summary>
        [Tooltip("The minimum spin, in degrees, needed to detect a spin Gesture.")]
        public float SpinThreshold = 3f;
        /// <summary>
        /// Wheater or not this should trigger a use event when done.
        /// </summary>
        [Tooltip("Wheater or not this should trigger a use event when done.")]
        public bool TriggerGameEventAboveTarget = true;
        /// <summary>
        /// Wheater or not this should trigger a use event when done.
        /// </summary>
        [Tooltip("Wheater or not this should trigger a use event when done.")]
        public bool TriggerGameEventBelowTarget;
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

        [Header("States On Change")]
        public EntityState StateAboveTarget;
        public EntityState StateInSpin;
        public EntityState StateBelowZero;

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

        public bool ExposeToSnapped
        {
            get
            {
                return _ExposeToSnapped;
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
                return CanSpin && isActiveAndEnabled && (!EnabledByAttachment && !hastools || entity.IsSomethingSnappedHere && (!hastools || MatchUtil.AnyMatching(EnabledByAttachedTools, entity.SnappedHere.SnapTypes)));
            }
            set
            {
                CanSpin = value;
            }
        }

        private Quaternion _originalRotation;
        private Quaternion _attachedOriginalRotation;

        /// <summary>
        /// LoadValue runs before the rotation is captured. The loaded spin is not shown until the
        /// next Detect applies it.
        /// </summary>
        void Start()
        {
            LoadValue();
            _originalRotation = transform.localRotation;
        }

        /// <summary>
        /// OnEnable runs before Start, so the value is loaded on every enable. OnDisable and
        /// OnDestroy save it back, keeping it across deactivation.
        /// </summary>
        void OnEnable()
        {
            LoadValue();
        }

        private void LoadValue()
        {
            if (entity != null && entity.contentEntity != null)
            {
                var para = entity.contentEntity.GetOrAddParasite(description);
                if (!String.IsNullOrEmpty(para.Value))
                {
                    // If parsing fails, currentSpin becomes 0. Save and load both use the current
                    // culture's float format.
                    float.TryParse(para.Value, out currentSpin);
                }
            }
        }

        void SaveValue()
        {
            if (entity != null && entity.contentEntity != null)
            {
                var para = entity.contentEntity.GetOrAddParasite(description);
                para.Value = currentSpin.ToString();
            }

        }

        void OnDisable()
        {
            SaveValue();
        }

        void OnDestroy()
        {
            SaveValue();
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

        private float currentSpin;
        private float initialDistance;
        private float lastAngle;
        private float spinFromStart;

        public void StartDetection(PointerEventData evtData)
        {
            _CurrentState = GestureDectectionState.Undediced;
            var currentWorldPosition = evtData.pointerCurrentRaycast.worldPosition;
            var delta = currentWorldPosition - entity.transform.position;
            lastAngle = Mathf.Atan2(delta.y, delta.x);
            spinFromStart = 0;
            if (RotateAttachedTool && entity.SnappedHere != null)
            {
                _attachedOriginalRotation = entity.SnappedHere.transform.localRotation;
            }
        }


        #endregion

        #region IGestureDetecor implementation

        [Triggering("use")]
        public GestureDectectionState Detect(PointerEventData evtData)
        {
            var currentWorldPosition = evtData.pointerCurrentRaycast.worldPosition;
            if (!evtData.pointerCurrentRaycast.isValid)
            {
                currentWorldPosition = Content.Instance.MainCamera.cam.ScreenToWorldPoint(evtData.position);
            }

            var delta = currentWorldPosition - entity.transform.position;
            var currentAngle = Mathf.Atan2(delta.y, delta.x);
            var deltaAngle = Mathf.DeltaAngle(Mathf.Rad2Deg * currentAngle, Mathf.Rad2Deg * lastAngle);
            lastAngle = currentAngle;
            if (_CurrentState == GestureDectectionState.Undediced)
            {
                spinFromStart += deltaAngle;
                if (Mathf.Abs(deltaAngle) > SpinThreshold)
                {
                    _CurrentState = GestureDectectionState.DecidedTrue;
                    // The movement gathered while undecided is added to the persisted spin, which
                    // may carry over from earlier gestures.
                    currentSpin = currentSpin + spinFromStart;
                    //if SpinStart State is set set it now
                    if (StateInSpin != null)
                    {
                        entity.currentEntityState = StateInSpin;
                    }
                }
            }
            else
                if (_CurrentState == GestureDectectionState.DecidedTrue)
            {

                // currentSpin persists across gestures and decides success. spinFromStart is per
                // gesture and only drives the attached tool.
                currentSpin = currentSpin + deltaAngle;
                spinFromStart = spinFromStart + deltaAngle;

                // Fires as soon as the spin crosses to the opposite sign of the target. With
                // SpinNeeded 360, a spin of -2 ends the gesture. Exactly zero is excluded by the
                // Abs test.
                if (StopOnZero && Mathf.Abs(currentSpin) > 0 && Mathf.Sign(currentSpin) != Mathf.Sign(SpinNeeded))
                {
                    if (TriggerGameEventBelowTarget)
                    {
                        // Without FailIfSpinnedTheWrongWay, going below zero still reports "use".
                        string eventName = "use";
                        if (FailIfSpinnedTheWrongWay)
                        {
                            eventName = "fail";
                        }
                        // When a tool is snapped here, its name is passed as an extra event
                        // argument.
                        if (entity.SnappedHere == null)
                        {
                            // The state change and unsnap run in the event's completion callback,
                            // after the event has been handled.
                            new GameEvent(eventName, entity.contentEntity.name).Trigger(() =>
                            {
                                if (StateBelowZero != null)
                                {
                                    entity.currentEntityState = StateBelowZero;
                                };
                                if (AutoUnSnapAttachedTool)
                                {
                                    UnSnapAttached();
                                }
                            }
                                                                     );
                        }
                        else
                        {
                            new GameEvent(eventName, entity.contentEntity.name, (string)entity.SnappedHere).Trigger(() =>
                            {
                                if (StateBelowZero != null)
                                {
                                    entity.currentEntityState = StateBelowZero;
                                };
                                if (AutoUnSnapAttachedTool)
                                {
                                    UnSnapAttached();
                                }
                            }
                                                                     );
                        }
                    }
                    _CurrentState = GestureDectectionState.Finished;
                    // The spin resets to zero, so the next gesture starts from the start point.
                    currentSpin = 0;
                }
                else if (Mathf.Abs(currentSpin) >= Mathf.Abs(SpinNeeded))
                {
                    // Reaching the target magnitude the wrong way only counts when
                    // CanSpinTheOtherWayAround is set. Otherwise the gesture keeps going.
                    if (CanSpinTheOtherWayAround || (Mathf.Sign(currentSpin) == Mathf.Sign(SpinNeeded)))
                    {
                        if (TriggerGameEventAboveTarget)
                        {
                            string eventName = "use";
                            if (FailIfSpinnedTheWrongWay && Mathf.Sign(currentSpin) != Mathf.Sign(SpinNeeded))
                            {
                                eventName = "fail";
                            }
                            if (entity.SnappedHere == null)
                            {
                                new GameEvent(eventName, entity.contentEntity.name).Trigger(() =>
                                {
                                    if (StateAboveTarget != null)
                                    {
                                        entity.currentEntityState = StateAboveTarget;
                                    }
                                    if (AutoUnSnapAttachedTool)
                                    {
                                        UnSnapAttached();
                                    }
                                }
                                                                      );
                            }
                            else
                            {
                                new GameEvent(eventName, entity.contentEntity.name, (string)entity.SnappedHere).Trigger(() =>
                                {
                                    if (StateAboveTarget != null)
                                    {
                                        entity.currentEntityState = StateAboveTarget;
                                    }
                                    if (AutoUnSnapAttachedTool)
                                    {
                                        UnSnapAttached();
                                    }
                                }
                                                                      );
                            }
                        }
                        // Clamps the overshoot to exactly the target, e.g. 367 becomes 360 and
                        // -370 becomes -360, so the saved value is the target.
                        currentSpin =
                            Mathf.Sign(currentSpin) * Mathf.Abs(SpinNeeded);
                        _CurrentState = GestureDectectionState.Finished;
                    }
                }
                if (RotateSprite)
                {
                    entity.transform.localRotation = Quaternion.Euler(0, 0, -currentSpin) * _originalRotation;
                }
                if (RotateAttachedTool && entity.IsSomethingSnappedHere)
                {

                    // The tool turns by this gesture's own movement only, relative to its rotation
                    // captured in StartDetection.
                    entity.SnappedHere.transform.localRotation = Quaternion.Euler(0, 0, -spinFromStart) * _attachedOriginalRotation;
                }
            }


            return _CurrentState;
        }

        public void StopDetection(PointerEventData evtData)
        {
            if (_CurrentState != GestureDectectionState.Finished)
            {
                if (SnapBackOnFail)
                {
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
            }
            _CurrentState = GestureDectectionState.NotInitalized;

            // Persists the spin on every release, not only on disable, so another instance reading
            // the parasite sees the latest value.
            var para = entity.contentEntity.GetOrAddParasite(description);
            para.Value = currentSpin.ToString();



        }

        /// <summary>
        /// Rotation is restored before UnSnap so the tool leaves in its original orientation.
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
