using UnityEngine;

namespace LordaVel {
public class PauseWhenEnabled : MonoBehaviour {
	
	public string[] mixerGroupsToMute;

	void OnEnable() {
		if(Content.Instance != null) {
			Content.Instance.gamePaused = true;
			foreach(string mixerGroupToMute in mixerGroupsToMute) {
				// -80 dB is the mixer's floor, which is silence. The exposed parameters must be
				// named group name plus "Volume".
				Content.Instance.MainMixer.SetFloat(mixerGroupToMute+"Volume", -80f); 
			}
		}
	}

	void OnDisable() {
		if(Content.Instance != null) {
			Content.Instance.gamePaused = false;
			foreach(string mixerGroupToMute in mixerGroupsToMute) {
				// Restores 0 dB, not whatever volume was set before the mute.
				Content.Instance.MainMixer.SetFloat(mixerGroupToMute+"Volume", 0); 
			}
		}
	}
}
}
