// Stand-in for Unity's audio: sources, clips, the listener and mixers. Nothing is heard; playback is timed on game time.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		// Placeholder clips have length 0.
		public float length;
	}

	public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public AudioMixerGroup outputAudioMixerGroup;

		bool playing, paused;
		float start, position;

		// Playing from Play until the clip's length has passed (forever when looping); Stop and Pause end it.
		public bool isPlaying
		{
			get { return playing && !paused && clip != null && (loop || Time.time - start < clip.length); }
		}

		public float time
		{
			get
			{
				if (!playing || paused || clip == null)
					return position;
				float t = Time.time - start;
				return loop && clip.length > 0 ? t % clip.length : System.Math.Min(t, clip.length);
			}
			set
			{
				position = value;
				start = Time.time - value;
			}
		}

		public void Play()
		{
			playing = true;
			paused = false;
			start = Time.time - position;
			position = 0;
		}

		public void Stop()
		{
			playing = paused = false;
			position = 0;
		}

		public void Pause()
		{
			if (!playing || paused)
				return;
			position = time;
			paused = true;
		}

		public void UnPause()
		{
			if (!paused)
				return;
			paused = false;
			start = Time.time - position;
		}

		// Sent by the frame loop like script messages: a source plays on enable if playOnAwake, and stops when turned off.
		void OnEnable()
		{
			if (playOnAwake && clip != null)
				Play();
		}

		void OnDisable() { Stop(); }

		// A one-shot does not change the source's own clip or isPlaying.
		public void PlayOneShot(AudioClip clip) { }

		// Nothing is mixed: the spectrum is silence.
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { System.Array.Clear(samples, 0, samples.Length); }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
		public AudioMixer audioMixer;
	}

	public class AudioMixer : Object
	{
		// The mixer's groups as a scene builder sets them up.
		public List<AudioMixerGroup> groups = new List<AudioMixerGroup>();

		readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

		public bool SetFloat(string name, float value)
		{
			exposed[name] = value;
			return true;
		}

		public bool GetFloat(string name, out float value) { return exposed.TryGetValue(name, out value); }

		// Groups whose name contains subPath.
		public AudioMixerGroup[] FindMatchingGroups(string subPath)
		{
			return groups.FindAll(g => g.name.Contains(subPath)).ToArray();
		}
	}
}
