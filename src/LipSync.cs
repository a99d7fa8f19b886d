using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LordaVel;

/// <summary>
/// Component to control an AudioSource, synched to a Spine Skeleton to play LipSynced Speech.
/// </summary>
public class LipSync : MonoBehaviour
{
    private AudioSource _audioSource;
    private AudioSource audioSource
    {
        get
        {
            if(_audioSource == null)
            {
                _audioSource = GetComponent<AudioSource>();
            }
            return _audioSource;
        }
    }

    private Spine.Unity.SkeletonUtility _skeletonUtility;

    private Spine.Unity.SkeletonUtility skeletonUtility
    {
        get
        {
            if(_skeletonUtility == null)
            {
                _skeletonUtility = GetComponentInChildren<Spine.Unity.SkeletonUtility>();
            }
            return _skeletonUtility;
        }
    }

    /// <summary>
    /// The name of the slot in the  spine skeleton that should be affected by lipsync.
    /// </summary>
    [Tooltip("The name of the slot in the  spine skeleton that should be affected by lipsync.")]
    public string SpineMouthSlot;

    /// <summary>
    /// List of audio thresholds and corresponding mouth shapes.
    /// The Threshold corresponding to a mouthshape is the minimum value. The thresholds are inspected in the order they are listed here.
    /// The first threshold is ignored as the first shape is always choosen when the audio level is below the second threshold.
    /// The audio levels are usually between 0 and 1
    /// </summary>
    [Tooltip("List of audio thresholds and corresponding mouth shapes. The Threshold corresponding to a mouthshape is the minimum value. The thresholds are inspected in the order they are listed here. The first threshold is ignored as the first shape is always choosen when the audio level is below the second threshold. The audio levels are usually between 0 and 1")]
    public LoudnessToMouthFormMapping[] MouthMapping;

    /// <summary>
    /// The time interval, in seconds, on wich the lipsync is updated.
    /// </summary>
    [Tooltip("The time interval, in seconds, on wich the lipsync is updated.")]
    public float LipSyncUpdateTime = 0.075f;

    private Coroutine lipSyncCoroutine;

    /// <summary>
    /// Start to play the specified audio source with lipsync enabled.
    /// </summary>
    /// <param name="clip">Sound</param>
    public void PlayLipSynced(AudioClip clip)
    {
        // In skip mode no audio is played at all.
        if (Content.Instance.InSkipMode)
            return;

        // Without a skeleton, slot or mapping, the clip plays with no lipsync coroutine, and the
        // current mouth attachment is left as it is.
        if (skeletonUtility == null || string.IsNullOrEmpty(SpineMouthSlot)  || MouthMapping == null || MouthMapping.Length == 0)
        {
            //No lipsync - Keep pre-Set mouth shape, just play the clip
            if (audioSource.isPlaying)
                audioSource.Stop();
            audioSource.clip = clip;
            audioSource.time = 0;
            audioSource.Play();
            return;
        }

        // The earlier coroutine is stopped so that two loops never write the mouth slot at the
        // same time.
        if (lipSyncCoroutine != null)
        {
            StopCoroutine(lipSyncCoroutine);
        }
        lipSyncCoroutine = StartCoroutine(PlayLipSyncedCoroutine(clip));        
    }

    /// <summary>
    /// Stops immideately the lip-synchronization.
    /// </summary>
    public void StopLipSync()
    {
        if (lipSyncCoroutine != null)
        {
            StopCoroutine(lipSyncCoroutine);
        }
        audioSource.Stop();
        // Stopping mid-clip resets the mouth to the first mapping entry, the same shape the
        // coroutine sets at the end.
        if (skeletonUtility != null && !string.IsNullOrEmpty(SpineMouthSlot) && MouthMapping != null && MouthMapping.Length > 0)
        {
            skeletonUtility.skeletonAnimation.Skeleton.SetAttachment(SpineMouthSlot, MouthMapping[0].MouthForm);
        }
    }

    private IEnumerator PlayLipSyncedCoroutine(AudioClip clip)
    {
        if (audioSource.isPlaying)
            audioSource.Stop();
        audioSource.clip = clip;
        audioSource.time = 0;
        audioSource.Play();

        if (string.IsNullOrEmpty(SpineMouthSlot) || MouthMapping == null || MouthMapping.Length == 0)
        {
            yield break;
        }

        // GetSpectrumData requires a power-of-two length between 64 and 8192.
        float[] spectrum = new float[64];        

        // Waiting one frame lets isPlaying become true before the loop checks it.
        yield return null;

        while(audioSource.isPlaying)
        {
            yield return new WaitForEndOfFrame();
            audioSource.GetSpectrumData(spectrum, 0, FFTWindow.Rectangular);

            float summedSpectrum = 0;
            // The loudness used is the sum of the 64 bins of channel 0, so Threshold values must
            // be on that summed scale.
            for(int i = 0; i != spectrum.Length; i++)
            {
                summedSpectrum += spectrum[i];
            }
            int slot;
            // This picks the last entry whose successor's threshold has not been reached. For
            // example, with thresholds 0, 0.1 and 0.3, a sum of 0.2 gives slot 1. Thresholds must
            // rise for this to work.
            for (slot = 0; slot != MouthMapping.Length-1; slot++)      //We do not need to check the last slot, as it will be the "close mouth"
            {
                if (summedSpectrum < MouthMapping[slot+1].Threshold)
                    break;
            }
            skeletonUtility.skeletonAnimation.Skeleton.SetAttachment(SpineMouthSlot, MouthMapping[slot].MouthForm);
            yield return new WaitForSeconds(LipSyncUpdateTime);
        }
        //Mouth always closes at end.
        skeletonUtility.skeletonAnimation.Skeleton.SetAttachment(SpineMouthSlot, MouthMapping[0].MouthForm);
        lipSyncCoroutine = null;
    }
}
