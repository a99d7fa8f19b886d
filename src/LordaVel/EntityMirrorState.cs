/*
 * Defines the state objects of an entity. Each EntityState lives on a child GameObject of an
 * Entity, and SetStateActive pushes its settings onto that entity: sorting order, rotation, scale,
 * rigidbody, default action, enabled behaviours, sub-entity overrides and animator bools.
 * SetStateInactive undoes the rotation and scale changes using values captured on first
 * activation, and writes the animator bools inverted. Valdiate prunes the inspector lists to what
 * belongs to the entity. The two settings classes are serialized data read by SetStateActive, and
 * EntityMirrorState is an empty marker that EntityMirror looks up among its children.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

namespace LordaVel{
public class EntityMirrorState : MonoBehaviour {
}

[System.Serializable]
public class EntityStateSubEntitySettings {
    public bool leaveAsIs;
    [SerializeField]
    public Entity subEntity;

    public bool overrideState;

    [SerializeField]
    public EntityState stateToSet;

    [SerializeField]
    public MonoBehaviour clickBehaviourToSet;

    public bool IsEnabled = true;

    [SerializeField]
    public List<MonoBehaviour> behavioursToSet = new List<MonoBehaviour>();

    public EntityStateSubEntitySettings(Entity entity){
        subEntity = entity;
    }

    /// <summary>
    /// Keeps only behaviours whose entity is this subEntity. Each listed component must implement
    /// IEntityBehaviour, or the cast throws.
    /// </summary>
    public void Valdiate(){
        behavioursToSet.RemoveAll(b => {
            IEntityBehaviour behaviour = (IEntityBehaviour)b;
            return behaviour == null || behaviour.entity != subEntity;
        });
    }
}

[System.Serializable]
public class AnimatorBoolSettings{
    public string AnimatorBool;
    public bool Value;
}

public class EntityState : MonoBehaviour
{
	#region General Fields

    [Tooltip("If Checked the state will reset the rotation of the entity to its original rotation when activated.")]
    public bool ResetOriginalPosition;

    [Tooltip("If Checked the entity will face the Player when a talk to event is triggered.")]
    public bool LookAtPlayerOnTalkTo = true;

    [Tooltip("If Checked the sorting order of the attached spriteRender will be applied to the SpriteRenderer of the Entity.")]
    public bool ApplySortingOrder;

    [Tooltip("If Checked the rotation of gameObject will be set as the rotation of the Entity.")]
    public bool ApplyRotation;

    [Tooltip("If Checked the scale of gameObject will be set as the scale of the Entity.")]
    public bool ApplyScale;

    [Tooltip("If Checked the attached rigidbody will be set to nonKinematic.")]
    public bool activateRigidbody;

    /// <summary>
    /// The click animation to set for that state
    /// </summary>
    [Tooltip("Click animation to set for that state")]
    public string ClickAnimationToSet;

    /// <summary>
    /// Bools in the animator to set when enabling this state.
    /// </summary>
    [SerializeField]
    [Tooltip("Bools in the animator to set when enabling this state.")]
    public List<AnimatorBoolSettings> AnimatorBoolsToSet = new List<AnimatorBoolSettings>();

    /// <summary>
    /// The active behaviours in this state.
    /// </summary>
    [SerializeField][HideInInspector]
	public List<MonoBehaviour> ActiveBehaviours;

    [HideInInspector]
    public MonoBehaviour DefaultAction;

    [SerializeField][HideInInspector]
	public List<EntityStateSubEntitySettings> SubEntitySettings = new List<EntityStateSubEntitySettings>();    
    #endregion

    #region Private Fields
    
    /// <summary>
    /// The cached entity.
    /// </summary>
    private Entity _entity;

    private SpriteRenderer _spriteRenderer;
    private Dragable _dragable;
    private Collider2D _attachedCollider2D;
    private Rigidbody2D _attachedRigidbody2D;

	/// <summary>
	/// Captured once by StoreTransformValues; storedOriginal stops later calls from overwriting
	/// them.
	/// </summary>
	private Vector3 originalEntityPosition;
	private Quaternion originalLocalRotation;
    private Quaternion originalEntityLocalRotation;

    private Vector3 originalLocalScale;
    private Vector3 originalEntityLocalScale;

    private bool storedOriginal;


    #endregion

    #region Properties
    /// <summary>
    /// Gets the entity.
    /// </summary>
    /// <value>The entity.</value>
    public Entity entity {
        get {
            if (_entity == null) {
                // The state object must be a direct child of its Entity.
                _entity = transform.parent.GetComponent<Entity>();
            }
            return _entity;
        }
    }

	private SpriteRenderer spriteRenderer {
		get {
			if (_spriteRenderer == null) {
				_spriteRenderer = GetComponent<SpriteRenderer>();
			}
			return _spriteRenderer;
		}
	}

    public Dragable dragable {
        get {
            if (_dragable == null) {
                _dragable = GetComponent<Dragable>();

            }
            return _dragable;
        }
    }

    public Collider2D attachedCollider2D {
        get {
            if (_attachedCollider2D == null) {
                _attachedCollider2D = GetComponent<Collider2D>();
            }
            return _attachedCollider2D;
        }
    }

    public Rigidbody2D attachedRigidbody2D {
        get {
            if (_attachedRigidbody2D == null) {
                _attachedRigidbody2D = GetComponent<Rigidbody2D>();
            }
            return _attachedRigidbody2D;
        }
    }

    #endregion

    #region Methods
	/// <summary>
	/// Captures only the values whose flags are set at the first call. A flag switched on later
	/// uses the field's default value.
	/// </summary>
	public void StoreTransformValues(){
        if (storedOriginal) {
            return;
        }
		if(ResetOriginalPosition)
			originalEntityPosition = entity.transform.position;			
		if(ApplyRotation){
			originalEntityLocalRotation = entity.transform.localRotation;
            originalLocalRotation = transform.localRotation;
        }
		if(ApplyScale){
			originalEntityLocalScale = entity.transform.localScale;
			originalLocalScale = transform.localScale;
		}
        storedOriginal = true;
	}

    /// <summary>
    /// Restores the captured rotation and scale on both the entity and this state object, reversing
    /// what SetStateActive applied.
    /// </summary>
    void ApplyStoredValues () {
        if (!storedOriginal) {
            StoreTransformValues();
        }
        if (ApplyRotation) {
            entity.transform.localRotation = originalEntityLocalRotation;
            transform.localRotation = originalLocalRotation;
        }
        if (ApplyScale) {
            entity.transform.localScale = originalEntityLocalScale;
			transform.localScale = originalLocalScale;
        }
    }
    
    /// <summary>
    /// Prunes behaviours and sub-entity settings that don't belong to this entity, and trims the
    /// object name. It then shows this state object only when it matches the entity's current
    /// state.
    /// </summary>
    public void Valdiate () {
        ActiveBehaviours.RemoveAll(b => {
            IEntityBehaviour behaviour = (IEntityBehaviour)b;
            return behaviour == null || behaviour.entity != entity;
        });

        SubEntitySettings.RemoveAll(ses => !ses.subEntity.IsSubEntityOf(entity));

        foreach (var ses in SubEntitySettings) {
            ses.Valdiate();
        }

        // Trimming comes before the comparison below, so a state object named "Open " matches a
        // state of "Open".
        name = name.Trim();

        if (entity.contentEntity != null && !string.IsNullOrEmpty(entity.contentEntity.state)) {
            gameObject.SetActive(entity.contentEntity.state == name);
        }
    }

    /// <summary>
    /// Sets this state active.
    /// If this Entity has a rotation attached the originalRotation value
    /// is used to set the state active.
    /// </summary>
    public void SetStateActive(){
		gameObject.SetActive (true);

		// Rope and cable draw at this state's sprite sorting order.
		if (entity.connectedRope != null && spriteRenderer != null) {
            entity.connectedRope.ChangeRopeLayer(spriteRenderer.sortingOrder);
		}

		if (entity.connectedCable != null && spriteRenderer != null) {
			entity.connectedCable.lineRenderer.sortingOrder = spriteRenderer.sortingOrder;
		}		

        // Must run before the rotation and scale steps, so the captured values are the untouched
        // originals.
        StoreTransformValues();

		if (ApplySortingOrder) {
			entity.spriteRenderer.sortingOrder = spriteRenderer.sortingOrder;		
		}

		if (ApplyRotation) {
			// The child's authored rotation moves onto the entity and the child is reset to
			// identity. Because the capture happens only once, later activations reuse the first
			// values.
			entity.transform.localRotation = originalLocalRotation;
			transform.localRotation = Quaternion.identity;
		} 

		if (ApplyScale) {
			entity.transform.localScale = originalLocalScale;
			transform.localScale = Vector3.one;
		}

		if (entity.attachedRigidbody2D != null) {            
			entity.attachedRigidbody2D.isKinematic = !activateRigidbody;
			// Removing before adding leaves exactly one subscription across repeated activations.
			// The handler reapplies the kinematic flag after each room placement.
			Content.AfterPlacingOnRoomChange -= HandlePlacing;
			Content.AfterPlacingOnRoomChange += HandlePlacing;
		}

		if (entity.snapable != null) {
			entity.snapable.ResetTargetPosition();			
		}

		if (entity.snapTarget != null) {
			entity.snapTarget.ResetTargetPosition();
		}

		// DefaultAction must implement IDefaultAction; a null DefaultAction clears the entity's
		// default action.
		entity.defaultAction = (IDefaultAction)DefaultAction;

        foreach (IEntityBehaviour behaviour in entity.attachedBehaviours) {
            // A behaviour is enabled exactly when its component is listed, so unlisted behaviours
            // are switched off.
            behaviour.component.enabled = ActiveBehaviours.Contains(behaviour.component);
        }

        foreach (var subEntitySetting in SubEntitySettings) {
            // leaveAsIs skips a sub-entity entirely. Otherwise its enabled flag is written, and
            // only enabled sub-entities get an override: either stateToSet, or, when that is null,
            // a default action and behaviour set.
            if (subEntitySetting.leaveAsIs) {
                continue;
            }
            subEntitySetting.subEntity.contentEntity.IsEnabled = subEntitySetting.IsEnabled;

            if (!subEntitySetting.IsEnabled) {
                continue;
            }

            if (subEntitySetting.overrideState) {
                if (subEntitySetting.stateToSet != null) {
                    subEntitySetting.subEntity.currentEntityState = subEntitySetting.stateToSet;
                }else{
                    subEntitySetting.subEntity.defaultAction = (IDefaultAction)subEntitySetting.clickBehaviourToSet;
                    foreach (IEntityBehaviour behaviour in subEntitySetting.subEntity.attachedBehaviours) {
                        behaviour.component.enabled = subEntitySetting.behavioursToSet.Contains(behaviour.component);
                    }
                }
            }
        }

        // Animator bools and the click animation are written only once the animator reports
        // initialized; otherwise this activation skips them.
        if (entity.mechanimAnimator != null && entity.mechanimAnimator.isInitialized) {
            foreach (AnimatorBoolSettings setting in AnimatorBoolsToSet) {
                entity.mechanimAnimator.SetBool(setting.AnimatorBool, setting.Value);
            }
            entity.OnClickAnimation = ClickAnimationToSet;
        }

        // Uses the world position captured on the first activation.
        if (ResetOriginalPosition) {
            entity.transform.position = originalEntityPosition;
        }
	}

    public void HandlePlacing (ChangeRoomEventData evtData) {
        // Checks the component's enabled flag; SetStateInactive unsubscribes this handler.
        if (enabled && entity.attachedRigidbody2D != null) {
            entity.attachedRigidbody2D.isKinematic = !activateRigidbody;
        }
    }
    
    /// <summary>
    /// Sets this state inactive.
    /// </summary>
    public void SetStateInactive(){
		Content.AfterPlacingOnRoomChange -= HandlePlacing;
        ApplyStoredValues();
        gameObject.SetActive (false);

        if (entity.mechanimAnimator != null) {
            Debug.Log(name + " Setting states inactive.");
            // Writes each bool's negation, so a state that set Open to true leaves Open false.
            // Unlike activation, there is no initialized check here.
            foreach (AnimatorBoolSettings setting in AnimatorBoolsToSet) {
                entity.mechanimAnimator.SetBool(setting.AnimatorBool, !setting.Value);
            }
        }
    }
	
	/// <summary>
	/// Trigger contacts on this state's collider are forwarded to the entity with the matching
	/// phase; Stay and Exit below do the same.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		entity.RaiseTriggerEvent (col , TriggerEventData.Type.Enter);
	}

	void OnTriggerStay2D(Collider2D col){
		entity.RaiseTriggerEvent (col , TriggerEventData.Type.Stay);
	}

	void OnTriggerExit2D(Collider2D col){
		entity.RaiseTriggerEvent (col , TriggerEventData.Type.Exit);
	}

    /// <summary>
    /// Drops the static-event subscription so Content stops calling this component once it is
    /// destroyed.
    /// </summary>
    void OnDestroy () {
        Content.AfterPlacingOnRoomChange -= HandlePlacing;
    }
	#endregion

}
}
