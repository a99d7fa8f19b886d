/*
 * Shows a named saved integer between textBefore and textAfter, setting the text once each time
 * the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel
{
	[RequireComponent(typeof(Text))]
	public class VariableTextField : MonoBehaviour
	{
		public string textBefore;
		public string textAfter;

		public string Variable;
		private SavedVariable _VariableData;

		private SavedVariable VariableData
		{
			get
			{
				// Lookup failures return null and are retried on the next access.
				if (_VariableData == null)
				{
					if (string.IsNullOrEmpty(Variable))
					{
						Debug.LogError("No variable name given on VariableSlider Component on GameObject " + name);
						return null;
					}
					else if (!SavedVariable.ByName.ContainsKey(Variable))
					{
						Debug.LogError("Given variable name " + Variable + " on VariableSlider Component on GameObject " + name + " not found.");
						return null;
					}

					_VariableData = SavedVariable.ByName[Variable];
				}
				return _VariableData;
			}
		}

		private Text _text;

		private Text text
		{
			get
			{
				if (_text == null) { _text = GetComponent<Text>(); }
				return _text;
			}
		}

		private void OnEnable()
		{
			if (text != null)
			{
				// With textBefore "Level ", value 3 and textAfter "/10", the text reads Level
				// 3/10; later changes to the variable appear only after the object is re-enabled.
				text.text = textBefore + VariableData.Integer.ToString() + textAfter;
			}
		}
	}
}
