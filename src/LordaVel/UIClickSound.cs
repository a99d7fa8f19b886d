/*
 * Plays a one-shot click sound on a Button's clicks or, when there is no Button, on every Toggle
 * value change, both on and off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel
{
	public class UIClickSound : MonoBehaviour
	{
		public AudioClip sound;
		public AudioSource audioSource;

		private Toggle _toggle;

		private Toggle toggle
		{
			get
			{
				if (_toggle == null)
				{
					_toggle = GetComponent<Toggle>();
				}
				return _toggle;
			}
		}

		private Button _button;

		private Button button
		{
			get
			{
				if (_button == null)
				{
					_button = GetComponent<Button>();
				}
				return _button;
			}
		}

		private void Start()
		{
			if (button)
			{
				button.onClick.AddListener(() =>
				{
					// Checked on each click, so a source or clip assigned after Start still plays.
					if (audioSource != null && sound != null)
					{ audioSource.PlayOneShot(sound); }
				});
			}
			else if (toggle)
			{
				toggle.onValueChanged.AddListener((bool value) =>
				{
					if (audioSource != null && sound != null)
					{ audioSource.PlayOneShot(sound); }
				});
			}
		}
	}
}
