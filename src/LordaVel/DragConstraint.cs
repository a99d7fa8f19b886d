/*
 * Clamps the x and y of a position into a width-by-height box around center, leaves z unchanged,
 * and draws that box as a gizmo.
 */
using UnityEngine;


namespace LordaVel
{
/// Keeps the dragged game object inside a bounding box.
public class DragConstraint : MonoBehaviour, IConstrainPosition
{
	[Tooltip("Center of the contraint.")]
	public Vector3 center;
	[Tooltip("Vertical tolerance of the contraint")]
	public float height;
	[Tooltip("Horizontal tolerance of the constraint")]
	public float width;
	
	public Vector3 Constrain(Vector3 pos)
	{
		Vector3 newPos = pos;
		// For example, with center x 0 and width 4, an x of 3 becomes 2.
		newPos.x = Mathf.Clamp(newPos.x, center.x - 0.5f*width, center.x + 0.5f*width);
		newPos.y = Mathf.Clamp(newPos.y, center.y - 0.5f*height, center.y + 0.5f*height);
		return newPos;
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = Color.black;
		Gizmos.DrawWireCube(center, new Vector3(width, height, 5));
	}
}
}
