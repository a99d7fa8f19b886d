using UnityEngine;

/// <summary>
/// Component to place general markers within a room.
/// Do Not Regenerate can be specified to prevent overwritte by automatic regeneration.
/// </summary>
public class Marker : MonoBehaviour {
    public bool DoNotRegenerate = false;

    void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "ItemMarker", false);
    }
}
