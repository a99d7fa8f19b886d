/*
 * Keeps this object at the mouse's screen position and destroys it on a left click.
 */
using UnityEngine;

public class FollowCursor : MonoBehaviour {

    void Update () {
        transform.position = Input.mousePosition;
        if (Input.GetMouseButtonDown(0)){
            Destroy(gameObject);
        }
	}

    void OnMouseDown() {
        Debug.Log("ddd");
        Destroy(gameObject);
    }

}
