/*
 * Each frame, tests the named condition through Content and switches every LightSource on or off
 * to match. The sources come from the inspector or, if that is left empty, from all children,
 * inactive ones included. In the editor, gizmos link the object to the entity of the same name,
 * colored by its switch state, and mark each light source.
 */
using UnityEngine;
using LordaVel;

/// <summary>
/// Component to switch Lights/SpriteLights on and off depending on the state of a condition (not necessarily a switch).
/// </summary>
public class SwitchedLight : MonoBehaviour {
    [SerializeField]
    private LightSource[] _lights;
    private LightSource[] lights
    {
        get
        {
            // An empty serialized array counts as unset and triggers the children search; a result
            // with no sources searches again on the next access.
            if(_lights == null || _lights.Length == 0)
            {
                _lights = GetComponentsInChildren<LightSource>(true);
            }
            return _lights;
        }

    }

    /// <summary>
    /// The condition controling the value.
    /// </summary>
    public string condition;

    private void Update()
    {
        // While no Content instance exists, updates are skipped and the lights keep their last
        // state.
        if(Content.Instance != null)
        {
            foreach(LightSource s in lights)
            {
                if(s!= null)
                    s.SetStatus(Content.Instance.Test(condition));
            }
        }
    }

    private void OnDrawGizmos()
    {
        // Gizmos are drawn only when the condition string names an existing entity.
        if (!string.IsNullOrEmpty(condition) && Entity.ByName.ContainsKey(condition))
        {
            Entity conditionEntity = Entity.ByName[condition];
            if (conditionEntity != null && conditionEntity.switchable != null)
            {
                // Green when the entity's switch is on, red when it is off.
                Gizmos.color = conditionEntity.switchable.IsOn ? Color.green : Color.red;
                Gizmos.DrawLine(transform.position, conditionEntity.gameObject.transform.position);
            }
            foreach (LightSource l in lights)
            {
                if (l == null)
                    continue;
                Gizmos.DrawLine(transform.position, l.transform.position);
                Gizmos.DrawCube(l.transform.position, 0.5f * Vector3.one);
            }
        }
    }
}
