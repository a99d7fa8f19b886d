/*
 * Builds tasks that start, stop or time a looping sound clip by name, all sharing one LoopSound
 * type whose Mode picks the behaviour. The Run, Stop and Seconds factories create the instance
 * through ScriptableObject.CreateInstance and set the clip and mode. DoAction then starts or stops
 * the loop through Content.Instance. Only Duration mode asks to be waited on: its WaitForFinish
 * sleeps for _duration seconds, stops the same clip and reports success, so Seconds.Loop("rain",
 * 3) loops "rain" for three seconds.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

namespace LordaVel.Scripting
{
    public static partial class Run
    {
        public static LoopSound Loop(string audioClip)
        {
            LoopSound task = ScriptableObject.CreateInstance<LoopSound> ();
            task.audioClip = audioClip;
            task.mode = LoopSound.Mode.Start;
            return task;
        }

        /// <summary>
        /// Same as Seconds.Loop: Duration mode, so the task is Fixed-timed and WaitForFinish stops
        /// the loop after t seconds.
        /// </summary>
        public static LoopSound Loop(string audioClip, float t)
        {
            LoopSound task = ScriptableObject.CreateInstance<LoopSound> ();
            task.audioClip = audioClip;
            task._duration = t;
            task.mode = LoopSound.Mode.Duration;
            return task;
        }
    }

    public static class Stop
    {
        public static LoopSound Loop(string audioClip)
        {
            LoopSound task = ScriptableObject.CreateInstance<LoopSound> ();
            task.audioClip = audioClip;
            task.mode = LoopSound.Mode.Stop;
            return task;
        }
    }

    public static partial class Seconds
    {
        public static LoopSound Loop(string audioClip, float t)
        {
            LoopSound task = ScriptableObject.CreateInstance<LoopSound> ();
            task.audioClip = audioClip;
            task._duration = t;
            task.mode = LoopSound.Mode.Duration;
            return task;
        }
    }

    [System.Serializable]
    public class LoopSound : Task
    {
        public enum Mode {
            Start,
            Stop,
            Duration
        }

        public override TaskDurationType timingType {
            get {
                return mode == Mode.Duration ? TaskDurationType.Fixed : TaskDurationType.Instant;
            }
        }

        public Mode mode;

        public string audioClip;

        /// <summary>
        /// Only read in Duration mode; the other modes report a duration of 0.
        /// </summary>
        public float _duration = 1.0f;

        public override bool needsWaiting {
            get {
                return mode == Mode.Duration;
            }
        }

        public override float duration {
            get {
                if (mode == Mode.Duration) {
                    return _duration;
                } else {
                    return 0.0f;
                }
            }
        }

        public override void DoAction ()
        {
            if (mode == Mode.Stop) {
                Content.Instance.StopLoopSound (audioClip);
            } else {
                Content.Instance.LoopSound (audioClip);
            }
        }

        /// <summary>
        /// The stop happens here, not in DoAction, so a Duration loop only ends if the runner waits
        /// on this coroutine.
        /// </summary>
        public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
        {
            yield return new WaitForSeconds (_duration);
            Content.Instance.StopLoopSound (audioClip);
            if (done != null) {
                done (true, this);   
            }
        }
    }
}
