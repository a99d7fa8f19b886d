/*
 * Writes the serialized Value into an animator bool on an entity at start, and again in LateUpdate
 * whenever Value differs from what was last written.
 */
using UnityEngine;
using LordaVel;

public class ExposedAnimatorBool : MonoBehaviour
{
    [SerializeField]
    Entity _entity;

    public string AffectedEntity;
    public string Parameter;
    public bool Value;
    private bool currentlySetValue;

    Entity entity {
        get {
            // Resolved once. A non-empty AffectedEntity is converted to a ContentEntity and its
            // entity is used; otherwise the Entity on this GameObject is used. A null result
            // retries on the next access.
            if (_entity == null) {
                if (!string.IsNullOrEmpty(AffectedEntity)) {
                    ContentEntity contentEntity = (ContentEntity)AffectedEntity;
                    if (contentEntity != null) {
                        _entity = contentEntity.entity;
                    }
                }else{
                    _entity = GetComponent<Entity>();
                }
            }
            return _entity;
        }
    }

    void Start () {
        currentlySetValue = Value;
        entity.mechanimAnimator.SetBool(Parameter, Value);
    }
    
    // Update is called once per frame
    void LateUpdate ()
    {
        if (currentlySetValue != Value) {
            entity.mechanimAnimator.SetBool(Parameter, Value);
            currentlySetValue = Value;
        }
    }
}
