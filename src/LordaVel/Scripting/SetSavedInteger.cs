/*
 * A task that sets or adds to a saved integer looked up by name in SavedVariable.ByName. set, add
 * and substract configure mode and value and return this for chaining. The name must exist in
 * ByName when DoAction runs.
 */
using UnityEngine;

namespace LordaVel.Scripting {
		[System.Serializable]
		public class SetSavedInteger:Task {
				[TooltipAttribute("The SystemVariable that should be effected.")]
				[SavedVariableName]
				public string variable;
				public enum Mode
				{
						Set=0,
						Add=1
				}
				[TooltipAttribute("Determines wheater the variable should be set to a specified value or if the specified value should be added to the system variable.")]
				public Mode mode=Mode.Set;
				[TooltipAttribute("The value to be either set or add.")]
				public int value;

				public override string description {
						get {
								if (mode == Mode.Set) {
										return "Set '" + variable + "' to " + value;
								} else {
										return "Add " + value + " to '" + variable + "'.";
								}
						}
				}


				public SetSavedInteger  set(int value)
				{
						mode = Mode.Set;
						this.value = value;
						return this;
				}

				public SetSavedInteger add(int value)
				{
						mode = Mode.Add;
						this.value = value;
						return this;
				}

				public SetSavedInteger substract(int value)
				{
						mode = Mode.Add;
						// Stores the negated amount, so subtraction runs as an add. Example:
						// substract(3) stores -3.
						this.value =- value;
						return this;
				}

				public override void DoAction ()
				{
						if (mode == Mode.Set) {
								SavedVariable.ByName [variable].Integer = value;
						} else {
								// Example: a stored 10 with value -3 becomes 7.
								SavedVariable.ByName[variable].Integer += value;
						}

				}
		}
}
