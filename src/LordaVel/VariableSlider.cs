/*
 * Binds a whole-number slider to a named saved integer. Moving the slider writes the variable and
 * runs an optional command, and enabling the object copies the variable back onto the slider.
 */
using UnityEngine;
using UnityEngine.UI;
using LordaVel.Scripting;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace LordaVel
{
	[RequireComponent(typeof(Slider))]
	public class VariableSlider : MonoBehaviour
	{
		private Slider _slider;

		private Slider slider
		{
			get
			{
				if (_slider == null) { _slider = GetComponent<Slider>(); }
				return _slider;
			}
		}

		public string Variable;
		private SavedVariable _VariableData;

		private SavedVariable VariableData
		{
			get
			{
				// Failed lookups are not cached, so every access retries and logs again.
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

		public string ExecuteOnValueChange;

		private void Start()
		{
			slider.wholeNumbers = true;
			slider.onValueChanged.AddListener(SetSlider);

			// Clamps the stored value into the slider range; for example, 14 with a range of 0 to
			// 10 becomes 10.
			VariableData.Integer = Mathf.Clamp(VariableData.Integer,
				(int)slider.minValue, (int)slider.maxValue);
		}

		public void SetSlider(float value)
		{
			VariableData.Integer = (int)value;

			if (!string.IsNullOrEmpty(ExecuteOnValueChange))
			{
				Content.Instance.Execute(ExecuteOnValueChange, null);
			}
		}

		private void OnEnable()
		{
			// Runs before Start on the first enable, so no listener fires then; on later enables,
			// a changed value triggers SetSlider.
			slider.value = VariableData.Integer;
		}
	}
}
