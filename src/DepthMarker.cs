using UnityEngine;

/// <summary>
/// Component to declare position and depth of Depth markers 
/// for scaling and drawing order of moving objects.
/// </summary>
public class DepthMarker : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer _TargetRenderer;

    /// <summary>
    /// TargetRenderer used for value retrieval.
    /// </summary>
    public SpriteRenderer TargetRenderer
    {
        get
        {
            if (_TargetRenderer == null)
                _TargetRenderer = GetComponentInParent<SpriteRenderer>();
            return _TargetRenderer;
        }
    }

    /// <summary>
    /// Depth value.
    /// </summary>
    public int value
    {
        get
        {
            // The depth is the renderer's sortingOrder. With no renderer it logs and returns 0,
            // and the log line itself throws if there is no parent.
            if (TargetRenderer)
                return TargetRenderer.sortingOrder;
            else
            {
                Debug.LogError("No TargetRender set for DepthMarker on " + transform.parent.name + " and no SpriteRender Component found on parent GameObject.");
                return 0;
            }
        }
    }

    private Vector3 lineSubtractor = new Vector3(10, 0, 0);
    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(transform.position - lineSubtractor, transform.position + lineSubtractor);
    }
}
