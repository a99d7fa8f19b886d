/*
 * Holds two endpoints stored in local space so they follow the object's transform. The world-space
 * properties convert on get and set, and the editor draws a yellow line between the points.
 */
using UnityEngine;

namespace LordaVel {


public class Teleport : MonoBehaviour {
	
	public Vector3 PointA {
		get {
			return transform.TransformPoint(LocalPointA);
		}
		set {
			LocalPointA = transform.InverseTransformPoint(value);
		}
	}
	public Vector3 LocalPointA = Vector3.up;

	public Vector3 PointB {
		get {
			return transform.TransformPoint(LocalPointB);
		}
		set {
			LocalPointB = transform.InverseTransformPoint(value);
		}
	}
	public Vector3 LocalPointB = Vector3.down;

	private void OnDrawGizmos() {
		Gizmos.color = Color.yellow;
		Gizmos.DrawLine(PointA, PointB);
	}
}
}
