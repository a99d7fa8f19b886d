/*
 * Shows TrueSprite or FalseSprite on a child image according to a named saved boolean. It re-reads
 * the boolean every frame, so changes made elsewhere appear within a frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace LordaVel
{
	public class ToggleVariableButton : MonoBehaviour
	{
		public string Variable;
		private SavedVariable savedVariable;

		public Sprite TrueSprite;
		public Sprite FalseSprite;

		[SerializeField]
		private Button _button;

		[SerializeField]
		private Image _image;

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

		private Image image
		{
			get
			{
				if (_image == null)
				{
					// GetComponentInChildren also searches this object itself before its children.
					_image = GetComponentInChildren<Image>();
				}
				return _image;
			}
		}

		private void OnEnable()
		{
			savedVariable = SavedVariable.ByName[Variable];
		}

		private void Update()
		{
			image.sprite = savedVariable.Boolean ? TrueSprite : FalseSprite;
		}
	}
}
