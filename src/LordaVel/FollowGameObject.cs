/*
 * Parents this object under the GameObject found by name at start and centres it there. Each frame
 * it then keeps its original world depth and zero world rotation.
 */
using UnityEngine;

namespace LordaVel{
	public class FollowGameObject : MonoBehaviour {

	public string follow;

	private GameObject objectToFollow;

	private float originalZ;

	// Use this for initialization
	void Start () {
		objectToFollow = GameObject.Find (follow);
		originalZ = transform.position.z;

		if (objectToFollow != null) {
			transform.parent = objectToFollow.transform;
		}

		transform.localPosition = new Vector3(0, 0, transform.localPosition.z);
		transform.localRotation = Quaternion.identity;
	}

	void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y, originalZ);
		transform.rotation = Quaternion.identity;
	}
}
}
