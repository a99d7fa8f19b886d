/*
 * Plays a one-shot clip by name through Content.Instance and can mute mixer groups while it
 * sounds. Run.Sound builds the task with "ObjectSounds" as the default mixer group. The clip's
 * length comes from loading the same name from Resources under AudioEffects, and WaitForFinish
 * waits that long before unmuting.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting
{
    public static partial class Run
    {
        public static LordaVel.Scripting.PlaySound Sound (string audioClip, string mixerGroup = "ObjectSounds")
        {
            LordaVel.Scripting.PlaySound playSoundT = ScriptableObject.CreateInstance<PlaySound> ();
            playSoundT.audioClip = audioClip;
            playSoundT.usedMixerGroup = mixerGroup;
            return playSoundT;
        }
    }

    public class PlaySound : Task
    {
        public string audioClip;

        public string usedMixerGroup;

        public bool wait = true;

        public List<string> mutedGroups = new List<string>();

        public PlaySound()
        {
        }

        public PlaySound dontWait
        {
            get{ 
                wait = false;
                return this;
            }
        }

        /// <summary>
        /// Groups are muted in DoAction and unmuted at the end of WaitForFinish, which DoAction
        /// runs itself under dontWait.
        /// </summary>
        public PlaySound mute(params string[] mutedMixerGroups)
        {
            mutedGroups.AddRange (mutedMixerGroups);
            return this;
        }

        #region implemented abstract members of Task

        public override string description {
            get {
                return "Play Sound " + audioClip;
            }
        }

        /// <summary>
        /// Under dontWait the runner does not wait, so this starts WaitForFinish on
        /// Content.Instance with no callback, only to unmute after the clip.
        /// </summary>
        public override void DoAction ()
        {
            Content.Instance.PlaySound (audioClip, usedMixerGroup);
            foreach(var group in mutedGroups) {
                HandleMixerGroupVolume.MuteMixerGroups(group);
            }
            if (!wait) {
                Content.Instance.StartCoroutine(WaitForFinish(Content.Instance, null));
            }
        }

        public override TaskDurationType timingType {
            get {
                return wait ? TaskDurationType.Fixed : TaskDurationType.Instant;
            }
        }

        public override bool needsWaiting {
            get {
                return wait;
            }
        }
            
        public override IEnumerator WaitForFinish(MonoBehaviour context, TaskDoneCallback done)
        {
            // Example: a 2.5 second clip makes the coroutine yield WaitForSeconds(2.5) once; a
            // name not found under AudioEffects skips the wait, unmutes at once and reports false.
            AudioClip clip = Resources.Load<AudioClip> ("AudioEffects/" + audioClip);
            if (clip != null) {
                yield return new WaitForSeconds (clip.length);   
            }

            foreach (var group in mutedGroups) {
                HandleMixerGroupVolume.UnMuteMixerGroups(group);
            }

            if (done != null) {
                done.Invoke (clip != null, this);
            }
        }
        #endregion
    }
}
