using System.Collections.Generic;
using UnityEngine;
using LordaVel;

// Data-only class to make serialisation work: Has to be [Serializable]
[System.Serializable]
public class ScalePoint
{
    [SerializeField]
    public Vector3 position = new Vector3();      //3D is just for editor. This should always be on a plane orthogonal to z (exactly one y-Coordinate per point which is unique for this room.)
    [SerializeField]
    public float scale = 1.0f;

    public ScalePoint(Vector3 position, float scale)
    {
        this.position = position;
        this.scale = scale;
    }
};

/// <summary>
/// Component to enable character scaling in multi-level rooms.
/// </summary>
public class DepthScaler : MonoBehaviour
{
    public float gizmoWidth = 2;

    public List<ScalePoint> innerScalePoints
    {
        get
        {
            // Reading this getter adds two default points to the list when fewer than two exist,
            // so an existing single point is kept and followed by both defaults.
            if (_scalePoints.Count < 2)
            {
                _scalePoints.Add(new ScalePoint(new Vector3(0, 1, 0), 0.5f));
                _scalePoints.Add(new ScalePoint(new Vector3(0, -1, 0), 1.0f));
            }
            return _scalePoints;
        }
    }
    public List<ScalePoint> _scalePoints = new List<ScalePoint>();

    /// <summary>
    /// Performs scaling for the given movement controler.
    /// </summary>
    /// <param name="movement">Target movement</param>
    public void Apply(Movement movement)
    {
        if (movement == null || !movement.isActiveAndEnabled)
            return;
        
        // Below the lowest point, that point's scale is used.
        if (movement.transform.position.y < innerScalePoints[innerScalePoints.Count - 1].position.y)        //Bottom-Most Scale for all above
            movement.transform.localScale = movement.originalScale * innerScalePoints[innerScalePoints.Count - 1].scale;
        else
        {
            int closest = FindClosestScalePoint(movement);

            // Index 0 means the target is above the top point.
            if (closest == 0)       //Topmost scale for all below
                movement.transform.localScale = movement.originalScale * innerScalePoints[0].scale;
            else      //In between depth values - Linear interpolation
            {
                float pointDistance = innerScalePoints[closest - 1].position.y - innerScalePoints[closest].position.y;
                float scaleDiff = innerScalePoints[closest].scale - innerScalePoints[closest - 1].scale;

                // The scale changes linearly from the lower point upward. For example, with points
                // at y 1 (scale 0.5) and y -1 (scale 1), the target at y 0 gets 1 - 1 × 0.5 / 2 =
                // 0.75.
                movement.transform.localScale = movement.originalScale
                    * ((innerScalePoints[closest].scale - Mathf.Abs(movement.transform.position.y - innerScalePoints[closest].position.y) * scaleDiff / pointDistance));
            }
        }

        // we rescaled the movement's transform and have to ensure its original scale is also changed
        // in order for things like flipping the movement renderers to work properly
        Vector3 parentScale = movement.transform.parent.lossyScale;
        movement.entity.SetOriginalScale(new Vector3(movement.transform.localScale.x / parentScale.x,
                                               movement.transform.localScale.y / parentScale.y,
                                               movement.transform.localScale.z / parentScale.z));
    }

    private int FindClosestScalePoint(Movement target)
    {
        // This returns the first point, from the top, that lies below the target.
        for (int i = 0; i < innerScalePoints.Count; i++)
        {
            if (target.transform.position.y > innerScalePoints[i].position.y)
            {
                return i;
            }
        }
        return (innerScalePoints.Count - 1);
    }

    private void OnDestroy()
    {
        RestoreAllScales();
    }

    private static void RestoreAllScales()
    {
        // Every registered movement is reset, not only the ones this scaler changed.
        foreach(Movement m in Movement.ByName.Values)
        {
            if (m != null && m.isActiveAndEnabled)
            {
                m.transform.localScale = m.originalScale;
            }
        }
    }

    private void OnDrawGizmosSelected()
    {
        if (innerScalePoints.Count > 1)
        {
            Gizmos.color = Color.red;
            for (int i = 0; i < innerScalePoints.Count; i++)
            {
                Vector3 wi = new Vector3(innerScalePoints[i].scale * gizmoWidth, 0, 0);
                Gizmos.DrawLine(innerScalePoints[i].position - wi, innerScalePoints[i].position + wi);
                if (i < innerScalePoints.Count - 1)
                {
                    Vector3 wi2 = new Vector3(innerScalePoints[i + 1].scale * gizmoWidth, 0, 0);
                    Gizmos.DrawLine(innerScalePoints[i].position - wi, innerScalePoints[i + 1].position - wi2);
                    Gizmos.DrawLine(innerScalePoints[i].position + wi, innerScalePoints[i + 1].position + wi2);
                }
            }
        }
    }
}
