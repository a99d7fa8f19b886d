/*
 * Fades the whole screen to black and back through one static instance. In Canvas mode a coroutine
 * animates the alpha of an overlay Image. In Animation mode an Animator trigger plays the fade,
 * and animator events call AnimatorFadeOut or AnimatorFadeIn, which record the state and run the
 * pending callback. Black and Show jump straight to the end state. FadeOut and FadeIn animate and
 * call doAfter when done, or immediately if the screen is already in that state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace LordaVel
{

	public class ScreenFader : MonoBehaviour
	{
		public enum ScreenFaderMode {
			Canvas,
			Animation
		}
		
		public ScreenFaderMode Mode;
		
		
		
		public Image _overlay;
		Animator _animator;
		
		public string FadedInState;
		public string FadedOutState;
		
		public bool fadedByAnimation = true;
		[Header("Animator Settings")]
		public string FadeInTrigger = "FadeIn";
		public string FadeOutTrigger = "FadeOut";

		[Header("Audio Settings")]
		public AudioClip FadeInSound;
		public AudioClip FadeOutSound;
		AudioSource _audioSource;
		// In Animation mode the doAfter of the running fade, until the animator's event reports it done.
		System.Action _doAfterAnimation;
		
		public Image overlay
		{
			get {
				if(_overlay == null) {
					_overlay = GetComponentInChildren<Image>();
				}
				return _overlay;
			}
		}

		Animator animator
		{
			get {
				if(_animator == null) {
					_animator = GetComponent<Animator>();
				}
				return _animator;
			}
		}

		AudioSource audioSource
		{
			get {
				if(_audioSource == null) {
					_audioSource = GetComponent<AudioSource>();
				}
				
				return _audioSource;
			}
		}
		
		
		/// <summary>
		/// Acts only on a real state change, so a repeated animator event does not run the callback
		/// twice.
		/// </summary>
		public void AnimatorFadeOut()
		{
			if(!fadedByAnimation) {
				fadedByAnimation = true;
				AnimationDone();
			}
		}
		
		public void AnimatorFadeIn()
		{
			if(fadedByAnimation) {
				fadedByAnimation = false;
				AnimationDone();
			}
		}
		
		/// <summary>
		/// The field is cleared before the callback runs, so a callback that starts another fade
		/// keeps its own new callback.
		/// </summary>
		void AnimationDone()
		{
			System.Action doAfter = _doAfterAnimation;
			_doAfterAnimation = null;
			if(doAfter != null)
				doAfter();
		}
		
		
		static ScreenFader _instance;
		
		/// <summary>
		/// Any later ScreenFader destroys its whole GameObject, keeping the first one as the static
		/// instance.
		/// </summary>
		public void Awake()
		{
			if(_instance != null)
			{
				Destroy (gameObject);
			} 
			else {
				_instance = this;
			}
		}
		
		public static void Black()
		{
			if(isFadedOut) {
				return;
			}
			
			// Stopping coroutines keeps a running fade from overwriting the black overlay on its
			// next frame.
			if(_instance.Mode == ScreenFaderMode.Canvas) {
				_instance.StopAllCoroutines();
				
				_instance.overlay.color = Color.black;
			}
			else {
				if(!string.IsNullOrEmpty(_instance.FadedOutState)) {
					_instance.animator.CrossFade(_instance.FadedOutState, 0);
				}
				else {
					_instance.animator.SetTrigger(_instance.FadeOutTrigger);
				}
				_instance.fadedByAnimation = true;
			}
		}
		
		public static bool isFadedOut 
		{
			get {
				if(_instance == null) {
					return false;
				}
				
				// Canvas state compares alpha exactly, so during a fade the screen counts as
				// neither faded in nor faded out.
				if(_instance.Mode == ScreenFaderMode.Canvas) {
					return _instance.overlay.color.a == 1;
				}
				return _instance.fadedByAnimation;
			}
		}
		
		public static bool isFadedIn
		{
			get {
				if(_instance == null) {
					return false;
				}
				
				if(_instance.Mode == ScreenFaderMode.Canvas) {
					return _instance.overlay.color.a == 0;
				}
				return !_instance.fadedByAnimation;
			}
		}
		
		public static void Show()
		{
			if(isFadedIn) {
				return;
			}
			
			if(_instance.Mode == ScreenFaderMode.Canvas) {
				_instance.StopAllCoroutines();
				
				_instance.overlay.color = new Color(0, 0, 0, 0);
			}
			else {
				if(!string.IsNullOrEmpty(_instance.FadedInState)) {
					_instance.animator.CrossFade(_instance.FadedInState, 0);
				}
				else {
					_instance.animator.SetTrigger(_instance.FadeInTrigger);
				}
				_instance.fadedByAnimation = false;
			}
		}
		
		public static void FadeIn (System.Action doAfter)
		{
			FadeIn (-1,doAfter);
		}
		
		public static void FadeIn (float time = -1, System.Action doAfter = null)
		{	
			float fadeTime = time;
			if(time < 0) {
				if(Content.Instance != null) {
					fadeTime = Content.Instance.SceneTransitionFadeTime;
				}
				else {
					fadeTime = 1;
				}
			}
			
			if(isFadedIn) {
				if(doAfter != null)
					doAfter();
				return;
			}
			
			if(_instance.audioSource != null && _instance.FadeInSound != null) {
				_instance.audioSource.PlayOneShot(_instance.FadeInSound);
			}
			
			// Stopping coroutines cancels a fade still running in the other direction, and that
			// fade's doAfter is then not called.
			if(_instance.Mode == ScreenFaderMode.Canvas) {
				_instance.StopAllCoroutines();
				_instance.StartCoroutine(_instance.FadeInCoroutine(fadeTime, doAfter));
			}
			else {
				// In Animation mode fadedByAnimation is set, and doAfter run, by the animator events.
				_instance._doAfterAnimation = doAfter;
				_instance.animator.SetTrigger(_instance.FadeInTrigger);
			}
		}

		public static void FadeOut (System.Action doAfter)
		{
			FadeOut(-1, doAfter);
		}

		public static void FadeOut (float time = -1, System.Action doAfter = null)
		{
			float fadeTime = time;
			if(time < 0) {
				if(Content.Instance != null) {
					fadeTime = Content.Instance.SceneTransitionFadeTime;
				}
				else {
					fadeTime = 1;
				}
			}
			
			if(isFadedOut) {
				if(doAfter != null)
					doAfter();
				return;
			}
			
			if(_instance.audioSource != null && _instance.FadeOutSound != null) {
				_instance.audioSource.PlayOneShot(_instance.FadeOutSound);
			}
			
			if(_instance.Mode == ScreenFaderMode.Canvas) {
				_instance.StopAllCoroutines();
				_instance.StartCoroutine(_instance.FadeOutCoroutine(fadeTime, doAfter));
			}
			else {
				_instance._doAfterAnimation = doAfter;
				_instance.animator.SetTrigger(_instance.FadeOutTrigger);
			}
		}
		
		/// <summary>
		/// With time 1, alpha is 0 on the first frame and 0.25 once 0.25 seconds have passed. The
		/// loop ends when remaining drops to 0 or below, and alpha is then set to exactly 1, which
		/// isFadedOut tests for. A time of 0 skips the loop and goes straight to black.
		/// </summary>
		public IEnumerator FadeOutCoroutine (float time, System.Action doAfter = null)
		{
			float remaining = time;
			while(remaining > 0)
			{
				overlay.color = new Color(0, 0, 0, 1 - (remaining/time));
				
				yield return null;
				
				remaining -= Time.deltaTime;
			}
			overlay.color = new Color(0, 0, 0, 1);
			
			if(doAfter != null)
				doAfter();
		}
		
		/// <summary>
		/// Mirrors FadeOutCoroutine: alpha equals remaining/time, so 0.4 seconds left of 1 gives
		/// 0.4, and the fade ends at exactly 0.
		/// </summary>
		public IEnumerator FadeInCoroutine (float time, System.Action doAfter = null)
		{
			float remaining = time;
			while(remaining > 0)
			{
				overlay.color = new Color(0, 0, 0, (remaining/time));
				
				yield return null;
				
				remaining -= Time.deltaTime;
			}
			overlay.color = new Color(0, 0, 0, 0);
			
			if(doAfter != null)
				doAfter();
		}
		
		
	}
}
