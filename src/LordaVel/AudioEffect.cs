/*
 * Wraps the AudioSource on its GameObject as an IPlayable and registers it in Content.AudioEffects
 * under the GameObject's name during Awake. Play starts the clip and, if a callback is given,
 * polls every frame in a coroutine until playback ends before invoking it. Stop halts the clip and
 * by default cancels any such pending callbacks.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel {
	[RequireComponent(typeof(AudioSource))]
	public class AudioEffect : MonoBehaviour, IPlayable
	{
		AudioSource _source;
		public AudioSource source 
		{ 
			get{
				if( _source == null)
					_source = GetComponent<AudioSource>();
				return _source;
			}
		}
      public bool Play(System.Action afterCB = null)
        {
            if (source != null)
            {
                source.Play();
                if (afterCB != null)
                    StartCoroutine(WaitForFinish(afterCB));
                return true;
            }
            return false;
		}
        private IEnumerator WaitForFinish(System.Action afterCB)
        {
            while (source != null && source.isPlaying)
                yield return null;
            if (afterCB != null)
                afterCB();
        }

        public bool isPlaying
        {
            get
            {
                return source.isPlaying;
            }
        }

        public bool Stop(bool abortCallbacks = true)
        { 
            // When abortCallbacks is false, a pending coroutine still sees playback end and fires
            // its callback.
            if (abortCallbacks)
                StopAllCoroutines();
            if ( source != null)
            {
                source.Stop();
                return true;
            }
            return false;
		}

		void Awake()
		{
			// A later effect with the same GameObject name overwrites the earlier entry.
			Content.AudioEffects[name] = this;
        }

        string IPlayable.name
        {
            get
            {
                return this.name;
            }
        }
	}
}
