using UnityEngine;

/// <summary>
/// A Unity Canvas is positioned relative to its absolute center which makes operations on transformations within it rather cumberesome. This Component positions any children bound to the canvas at the origin of the coordinate system so that it positions itselg at the zero center and allows to define things in more normal terms regarding relative position and local coordinates.
/// </summary>
public class CanvasCenterer: MonoBehaviour {
    /// <summary>
    /// The original scale of the element onto which this component is bound.
    /// </summary>
    Vector3 originalScale;

    /// <summary>
    /// Should the size remain the same, regardless of the parent's size(true) or should it be proportionally scaled (false)?
    /// </summary>
    public bool constantScale = true;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake() {
        if (constantScale) {
            originalScale = transform.localScale;
        }
    }

    /// <summary>
    /// LateUpdate is called every frame, if the Behaviour is enabled.
    /// </summary>
    void LateUpdate() {
        if (constantScale) { 
            // A zero scale on any axis means the element is collapsed; skipping it avoids dividing
            // by a zero parent scale below.
            if (transform.lossyScale.x * transform.lossyScale.y * transform.lossyScale.z > 0) {
                // Dividing the stored scale by the parent's world scale cancels it, e.g. original
                // 1 under a parent at 0.5 gives local 2, so the world size stays 1.
                float x = originalScale.x / transform.parent.lossyScale.x;
                float y = originalScale.y / transform.parent.lossyScale.y;
                transform.localScale = new Vector3(x, y, originalScale.z);
            }
        }
        // Reset after the scale step every frame in LateUpdate, so anything that moved the element
        // this frame is overridden.
        transform.position = Vector3.zero;
        transform.rotation = Quaternion.identity;
    }
}
