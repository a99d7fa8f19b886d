/*
 * Pauses the game and mutes the listed mixer groups while this component is enabled, and undoes
 * both when it is disabled, but only if Content exists.
 */
using UnityEngine;

namespace LordaVel {
public class PauseWhenEnabled : MonoBehaviour {
	
	public string[] mixerGroupsToMute;

	void OnEnable() {
		if(Content.Instance != null) {
			Content.Instance.gamePaused = true;
			HandleMixerGroupVolume.MuteMixerGroups(mixerGroupsToMute);
		}
	}

	void OnDisable() {
		if(Content.Instance != null) {
			Content.Instance.gamePaused = false;
			HandleMixerGroupVolume.UnMuteMixerGroups(mixerGroupsToMute);
		}
	}
}
}
