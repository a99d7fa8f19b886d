/*
 * Scripting task that fades the screen in or out through ScreenFader; when wait is set, it
 * finishes only after the fader calls HandleFadeEnd.
 */
using UnityEngine;
using System.Collections;

namespace LordaVel.Scripting {

	[System.Serializable]
	public class Fade : Task 
	{
		public enum Mode 
		{
			In,
			Out		
		}

		[Tooltip ("Determine if the screen should be faded in or out.")]
		public Mode mode = Mode.In;
		[Tooltip ("If checked the task will wait for the fading to finish.")]
		public bool wait = true;

		private bool isWaiting = false;
		
		/// <summary>
		/// Each access creates a new instance; In and Out differ only in mode, and both wait by
		/// default.
		/// </summary>
		new public static Fade In 
		{
			get 
			{
				Fade fade = ScriptableObject.CreateInstance<Fade> ();
				fade.mode = Fade.Mode.In;
				return fade;
			}
		}

		new public static Fade Out 
		{
			get 
			{
				Fade fade = ScriptableObject.CreateInstance<Fade> ();
				fade.mode = Fade.Mode.Out;
				return fade;
			}
		}

		public override string description {
			get {
				if (mode == Mode.In) 
				{
					return "Fade In";
				} 
				else 
				{
					return "Fade Out";
				}
			}
		}
		
		new public Fade dontWait 
		{
			get 
			{
				wait = false;
				return this;
			}
		}

        public void HandleFadeEnd() 
        {
            isWaiting = false;
        }

		public override bool needsWaiting { get { return wait; } }

		public override TaskDurationType timingType { get { return wait ? TaskDurationType.ProcessTime : TaskDurationType.Instant; } }
		
		public override float duration { 
			get 
			{
				if (!wait) 
				{
					return 0f;
				}

				// Uses the content's scene transition fade time, or one second when there is no
				// Content instance; without waiting the duration is 0.
				if (Content.Instance != null) 
				{
					return Content.Instance.SceneTransitionFadeTime;
				}
				
				return 1f;
			}
		}

		public override void DoAction() 
		{
			// Set before the fade starts, so a callback that arrives during FadeIn or FadeOut is
			// not overwritten; HandleFadeEnd is passed even when not waiting.
			isWaiting = wait;

			if (mode == Mode.In) 
			{
                ScreenFader.FadeIn(HandleFadeEnd);
			} 
			else 
			{
				ScreenFader.FadeOut(HandleFadeEnd);
			}
		}

		public override IEnumerator WaitForFinish(MonoBehaviour context, TaskDoneCallback done) 
		{
			while (isWaiting) 
			{
				yield return null;
			}

			if (done != null) 
			{
				done(true, this);
			}
		}
	}
}
