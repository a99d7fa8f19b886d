/*
 * Moves the object against the main camera's motion, scaled by parallaxAmount, while keeping its
 * own depth; it waits until Content and its camera exist.
 */
using UnityEngine;

namespace LordaVel { 

public class Parallax : MonoBehaviour {

	public float parallaxAmount;
	private Vector3 startPosition;
	private GameObject gameCamera;

	void Start () {
		startPosition = transform.position;
	}

	void Update () {
		if(Content.Instance != null && Content.Instance.MainCamera != null) {
			// Example: start x 10, camera x 4, amount 0.5 gives x 8.
			Vector3 parallaxPosition = startPosition - Content.Instance.MainCamera.transform.position * parallaxAmount;
			parallaxPosition.z = startPosition.z;
			transform.position = parallaxPosition;
		}
	}
}
}
