using System.Collections.Generic;
using UnityEngine;

namespace LordaVel {
    [System.Serializable]
    public class AtmoSoundEffect
    {
        [SerializeField]
        [Tooltip("AudioSource with the atmo Sound attached to it.")]
        public AudioSource audioSource;
        [Tooltip("The minimum time in seconds to wait before the clip is played again.")]
        public float MinRepeatTime = 1f;
        [Tooltip("The maximum time in seconds to wait before the clip is played again.")]
        public float MaxRepeatTime = 2f;
        [Tooltip("Check if the effect should be played while any other effect is played.")]
        public bool PlayExclusive;
        [Tooltip("Check if the sound should be continued in the closeup.")]
        public bool PlayInCloseup;

        float currentRepeatTime;
        /// <summary>
        /// This must run before Check, or the first repeat time is 0 and the clip plays at once. It
        /// forces loop off, because Check replays the clip itself.
        /// </summary>
        public void Initalize()
        {
            currentRepeatTime = Random.Range(MinRepeatTime, MaxRepeatTime);
            audioSource.loop = false;
        }

        public bool IsPlaying
        {
            get
            {
                return this.audioSource.isPlaying;
            }
        }

        /// <summary>
        /// Checks if this AtmoSound is capable of continuing playing and updates itself.
        /// </summary>
        /// <param name="isCloseup">Determines if we are currently browsing a closeup.</param>
        /// <param name="inExclusivePlay">If no other AtmoSound is currently playing its clip.</param>
        /// <returns><value>True</value> if AtmoSound is playing.</returns>
        public bool Check(bool isCloseup, bool inExclusivePlay)
        {
            // A clip that is already playing finishes, unless it may not play in a closeup.
            if (this.audioSource.isPlaying && (!isCloseup || PlayInCloseup))
                return true;
            if (isCloseup && !PlayInCloseup)
            {
                if (this.audioSource.isPlaying)
                    this.audioSource.Stop();
                return false;
            }
            // Exclusive effects only count down while nothing else is playing.
            if (PlayExclusive && !inExclusivePlay)
                return false;
            // The countdown starts only after a play ends, so the gap between plays is
            // MinRepeatTime to MaxRepeatTime seconds of silence.
            currentRepeatTime -= Time.deltaTime;
            if (currentRepeatTime <= 0)
            {
                audioSource.time = 0;
                audioSource.Play();
                currentRepeatTime = UnityEngine.Random.Range(MinRepeatTime, MaxRepeatTime);
                return true;
            }
            return false;
        }
    }

    
 
    public class AtmoSounds : MonoBehaviour {
        [SerializeField]
        [Tooltip("The Room that these sounds are attached to. Will be assigned automatically if component is on the same GameObject as the room.")]
        private Room _room;

        [SerializeField]
        public List<AtmoSoundEffect> soundEffects = new List<AtmoSoundEffect>();
        
        // Lazy Getter
        private Room room
        {
            get
            {
                if (_room == null)
                    _room = GetComponent<Room>();
                return _room;
            }
        }
        void Start () {
            foreach(AtmoSoundEffect se in soundEffects)
            {
                se.Initalize();
            }
        }
        
        /// <summary>
        /// This finds the first playing effect only. If that effect is exclusive, only the playing
        /// effects are checked this frame.
        /// </summary>
        void Update () {
            bool notPlaying = true;
            bool exclusivePlay = false;
            foreach (AtmoSoundEffect se in soundEffects)
            {
                if (se.IsPlaying)
                {
                    notPlaying = false;
                    if (se.PlayExclusive)
                        exclusivePlay = true;
                    break;
                }
                
            }

            // Any current room other than this one is treated as a closeup.
            bool isCloseup = Content.Instance.CurrentRoom != room;
            foreach (AtmoSoundEffect se in soundEffects)
            {
                if (!exclusivePlay || se.IsPlaying)
                   se.Check(isCloseup, notPlaying);
            }
        }


    }

}
