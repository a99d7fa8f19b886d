using UnityEngine;

namespace LordaVel { 
public class PauseGame : MonoBehaviour {

	public static bool pause;

	// use this for initialization
	void Awake () {
		// Static state, so it is reset every time an instance awakes.
		pause = false;
	}

	public void Pause() {
	}

}
}
