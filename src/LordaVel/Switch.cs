using System;
using System.Collections.Generic;
using UnityEngine;
namespace LordaVel
{
    /// <summary>
    /// A state change applied to another entity when a switch changes.
    /// </summary>
    [Serializable]
    public class SwitchSideEffect
    {
        /// <summary>
        /// Entries with no AffectedEntity are skipped; an empty OnState or OffState leaves that
        /// entity unchanged.
        /// </summary>
        public Entity AffectedEntity;
        public string OnState;
        public string OffState;
    }

    /// <summary>
    /// A component allowing a ContentEntity to be swutched on/off.
    /// </summary>
    public class Switch : MonoBehaviour, ISwitchable, IDefaultAction
    {
        /// <summary>
        /// Reference to the Entity.
        /// </summary>
        private Entity _entity;

        /// <summary>
        /// Will be triggered whenever the current state of the switch changes.
        /// </summary>
        /// <param name="eventData">Event data.</param>
        public void _HandleSwitchChange(SwitchChangeEventData eventData)
        {
            // Own states are set through TryToSetState, and an empty state name is skipped.
            if (setStates)
            {
                if (eventData.newState)
                {
                    if (!string.IsNullOrEmpty(onState))
                    {
                        entity.TryToSetState(onState);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(offState))
                    {
                        entity.TryToSetState(offState);
                    }
                }
            }

            foreach (var se in SideEffects)
            {
                if (se.AffectedEntity == null)
                {
                    continue;
                }
                if (eventData.newState)
                {
                    if (!string.IsNullOrEmpty(se.OnState))
                    {
                        // Side effects assign currentState directly rather than through
                        // TryToSetState.
                        se.AffectedEntity.currentState = se.OnState;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(se.OffState))
                    {
                        se.AffectedEntity.currentState = se.OffState;
                    }
                }
            }
        }

        [SerializeField]
        private LightSource[] _lights;

        private LightSource[] lights
        {
            get
            {
                // An empty or unset array is filled from children, including inactive ones.
                if (_lights == null || _lights.Length == 0)
                {
                    _lights = this.GetComponentsInChildren<LightSource>(true);

                }
                return _lights;
            }
        }
        /// <summary>
        /// Start this instance.
        /// </summary>
        void Start()
        {
            // Applies the saved switch state to this entity's states on load, before any change
            // event arrives.
            IsSwitchedOn = entity.contentEntity.IsSwitchedOn;


            if (setStates)
            {
                if (IsSwitchedOn)
                {
                    if (!string.IsNullOrEmpty(onState))
                    {
                        entity.TryToSetState(onState);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(offState))
                    {
                        entity.TryToSetState(offState);
                    }
                }
            }
            // Removing first keeps the handler from being registered twice.
            entity.contentEntity.SwitchChanged -= _HandleSwitchChange;
            entity.contentEntity.SwitchChanged += _HandleSwitchChange;
        }

        void OnDestroy()
        {
            // OnDestroy may run after the content entity is gone, so it is checked first.
            if(entity.contentEntity != null)
            {
                entity.contentEntity.SwitchChanged -= _HandleSwitchChange;
            }
        }

        /// <summary>
        /// Suppress the switch on sound.
        /// </summary>
        public bool SuppressSwitchOnSound;
        /// <summary>
        /// Switch sound to play if the switch changes to on state. 
        /// </summary>
        public AudioClip SwitchOnSound;
        /// <summary>
        /// Suppress the switch off sound.
        /// </summary>
        public bool SuppressSwitchOffSound;
        /// <summary>
        /// Switch sound to play if the switch changes to the off state.
        /// </summary>
        public AudioClip SwitchOffSound;

        /// <summary>
        /// State to set when the switch is switched on.
        /// </summary>
        [Tooltip("State to set when the switch is switched on.")]
        public string onState;
        /// <summary>
        /// State to set when the switch is switched off.
        /// </summary>
        [Tooltip("State to set when the switch is switched off.")]
        public string offState;

        /// <summary>
        /// If check will try to set the corresponding states if present.
        /// </summary>
        [Tooltip("If check will try to set the corresponding states if present.")]
        public bool setStates = true;

        public bool _Active = true;

        public bool actionActive
        {
            get
            {
                return _Active;
            }
        }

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
                return "Switch on or off";
            }
        }

        /// <summary>
        /// Get the component entity
        /// </summary>
        /// <value>The entity.</value>
        public Entity entity
        {
            get
            {
                if (_entity == null)
                {
                    _entity = this.GetComponent<Entity>();
                }
                if (_entity == null)
                {
                    var entityState = this.GetComponent<EntityState>();
                    if (entityState != null)
                    {
                        _entity = entityState.entity;
                    }
                }
                return _entity;
            }
        }


        /// <summary>
        /// The observable that represents the current state of the switch.
        /// </summary>
        /// <value><c>true</c> if this instance is switched on; otherwise, <c>false</c>.</value>
        public bool IsSwitchedOn
        {
            get
            {
                return entity.contentEntity.IsSwitchedOn;
            }
            set
            {
                // Writes only on a real change, so assigning the current value does nothing.
                if (entity.contentEntity.IsSwitchedOn != value)
                {
                    entity.contentEntity.IsSwitchedOn = value;
                }
            }
        }
        
        /// <summary>
        /// Switches the switch on.
        /// </summary>
        /// <param name="suppreessSound">If set to <c>true</c> suppress playing the switch on sound.</param>
        /// <triggers>
        /// <trigger value="switchOn"/>
        /// </triggers>
        [Triggering("switchOn")]
        public void SwitchOn(bool suppreessSound = false)
        {
            Debug.Log("SWITCH OFF ");
            if (!SuppressSwitchOnSound && !suppreessSound)
            {
                Content.Instance.PlaySwitchOnSound(SwitchOnSound);
            }
            IsSwitchedOn = true;
        }

        /// <summary>
        /// Switch the switch off.
        /// </summary>
        /// <param name="suppressSound">If set to <c>true</c> suppress switch off sound.</param>
        /// <triggers>
        /// <trigger value="switchOff"/>
        /// </triggers>
        [Triggering("switchOff")]
        public void SwitchOff(bool suppressSound = false)
        {
            if (!SuppressSwitchOffSound && !suppressSound)
            {
                Content.Instance.PlaySwitchOffSound(SwitchOffSound);
            }
            IsSwitchedOn = false;
        }

        /// <summary>
        /// Toggles the switch.
        /// </summary>
        /// <param name="suppressSound">If set to <c>true</c> suppress sound.</param>
        public void ToggleSwitch(bool suppressSound)
        {
            // Sound suppression is passed through to whichever of SwitchOn or SwitchOff runs.
            if (IsSwitchedOn)
            {
                SwitchOff(suppressSound);
            }
            else
            {
                SwitchOn(suppressSound);
            }
        }

        /// <summary>
        /// Toggles the switch.
        /// </summary>
        public void ToggleSwitch()
        {
            if (IsSwitchedOn)
            {
                SwitchOff();
            }
            else
            {
                SwitchOn();
            }
        }

        /// <summary>
        /// The side effects of this switch.
        /// </summary>
        [SerializeField]
        public List<SwitchSideEffect> SideEffects = new List<SwitchSideEffect>();

        public bool SuppressGrabAnimation;

        /// <summary>
        /// Performs the default action
        /// </summary>
        public void DefaultAction()
        {
            // Outside a close-up the player turns to the switch first.
            if (!Content.Instance.CurrentRoom.IsCloseUp)
            {
                Content.Instance.PlayerEntity.LookAt(this.entity.contentEntity);
            }
            if (ActionBeforeDialogue)
            {
                // Taken before toggling so the event names the action taken rather than the state
                // that results.
                var WasSwitchedOn = this.IsSwitchedOn;
                if (Content.Instance.CurrentRoom.IsCloseUp || SuppressGrabAnimation)
                {
                    ToggleSwitch();
                    new GameEvent(WasSwitchedOn ? "switchOff" :"switchOn", new string[]{entity.contentEntity.name}).Trigger(null, null);
                }
                else
                {
                    // Grab runs the toggle and then the event callback, so the event fires only
                    // after the animation toggles the switch.
                    Content.Instance.PlayerEntity.Grab(this.entity.contentEntity, ToggleSwitch, () => {
                        new GameEvent(WasSwitchedOn ? "switchOff" :"switchOn", new string[]{entity.contentEntity.name}).Trigger(null, null);        
                    });
                }
            } else
            {
                // Without ActionBeforeDialogue the event runs first and the toggle happens in its
                // callback; the name comes from the state before toggling.
                new GameEvent(IsSwitchedOn ? "switchOff" : "switchOn", new string[]{entity.contentEntity.name}).Trigger(() => 
                {
                    if (Content.Instance.CurrentRoom.IsCloseUp || SuppressGrabAnimation)
                    {
                        ToggleSwitch();
                    }
                    else
                    {
                        Content.Instance.PlayerEntity.Grab(this.entity.contentEntity, ToggleSwitch, null);

                    }    
                },null);
            }
        }

        /// <summary>
        /// Trigger the Action before the dialogue is played. If checked the DoDefault and PreventDefault functions are not available in Dialogue Scripting.
        /// </summary>
        [Tooltip("Trigger the Action before the dialogue is played. If checked the DoDefault and PreventDefault functions are not available in Dialogue Scripting.")]
        public bool ActionBeforeDialogue = true;

        /// <summary>
        /// Draws some gizmos to display the connection to powering entities and the lights the switch controls.
        /// </summary>
        void OnDrawGizmos()
        {
            if (Content.Instance != null)
            {
                if(entity.contentEntity != null)
                {
                    if (IsOn)
                    {
                        Gizmos.color = Color.green;
                    }
                    else
                    {
                        Gizmos.color = Color.red;
                    }
                    // Lights are green when the switch is on and powered, red otherwise.
                    foreach (var light in this.lights)
                    {
                        if (light == null)
                        {
                            continue;
                        }
                        Gizmos.DrawLine(transform.position, light.transform.position);
                        Gizmos.DrawCube(light.transform.position, 0.5f * Vector3.one);
                    }
                    // The power line is green only when this entity is powered.
                    var poweredBy = (ContentEntity)entity.contentEntity.poweredBy;
                    if(poweredBy != null)
                    {
                        if (IsPowered)
                        {
                            Gizmos.color = Color.green;
                        }
                        else
                        {
                            Gizmos.color = Color.red;
                        }
                        Gizmos.DrawLine(transform.position, poweredBy.position);
                    }

                    if (IsSwitchedOn)
                    {
                        Gizmos.DrawIcon(transform.position, "SwitchOn", false);
                    }
                    else
                    {
                        Gizmos.DrawIcon(transform.position, "SwitchOff", false);
                    }

                }
            }
        }

        /// <summary>
        /// Whether the component is powered.
        /// </summary>
        public bool IsPowered
        {
            get
            {
                return entity.contentEntity.IsPowered;
            }
        }

        /// <summary>
        /// Component is considered on if it switched on and powered.
        /// </summary>
        /// <value><c>true</c> if powered and switched on; otherwise, <c>false</c>.</value>
        public bool IsOn
        {
            get
            {
                // Reads false when there is no content entity.
                if(entity.contentEntity != null)
                return entity.contentEntity.IsOn;
                return false;
            }
        }

        /// <summary>
        /// Sets the lights before the first frame so they do not show a wrong state for one frame.
        /// </summary>
        void Awake()
        {
            foreach (var light in this.lights)
            {
                if (light != null)
                {
                    light.SetStatus(IsOn);
                }
            }
        }
        
        
        /// <summary>
        /// Lights are synced every frame, so changes in power or switch state from elsewhere are
        /// shown too.
        /// </summary>
        void Update()
        {
            foreach (var light in lights)
            {
                if (light != null)
                {
                    light.SetStatus(IsOn);
                }
            }
        }
    }
}
