/*
 * Draws an editor gizmo sphere at the pointer's world position, using the static pointer state
 * from EvilInput: green on the press frame, red on the release frame, white otherwise.
 */
using UnityEngine;

public class DrawPointerGizmo : MonoBehaviour
{
    [Range(0.1f, 2f)]
    public float size = 0.5f;

    void OnDrawGizmos(){
        if (LordaVel.Content.Instance == null || LordaVel.Content.Instance.MainCamera == null) {
            return;
        }
        if (!EvilInput.pointerPresent)
            return;
        Gizmos.color = Color.white;

        if (EvilInput.pointerDown)
            Gizmos.color = Color.green;
        else if (EvilInput.pointerUp)
            Gizmos.color = Color.red;

        Vector3 position = LordaVel.Content.Instance.MainCamera.cam.ScreenToWorldPoint(EvilInput.pointerPosition);

        Gizmos.DrawSphere(position, size);
    }
}
