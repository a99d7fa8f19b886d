using UnityEngine.Audio;

namespace LordaVel {
	public static class AudioUtil
	{
		/// <summary>
		/// The first group of the mixer whose path matches the name; null without a mixer or a match.
		/// </summary>
		public static AudioMixerGroup GetMixerGroup(AudioMixer mixer, string name)
		{
			if (mixer == null) return null;
			AudioMixerGroup[] groups = mixer.FindMatchingGroups(name);
			return groups != null && groups.Length > 0 ? groups[0] : null;
		}
	}
}
