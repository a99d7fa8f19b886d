/*
 * A task that writes setTo into the saved boolean named by variable. setTrue and setFalse set the
 * value and return the same instance, so they can be chained. DoAction indexes
 * SavedVariable.ByName directly, so the name must exist there when the task runs.
 */
using UnityEngine;

namespace LordaVel.Scripting {
    [System.Serializable]
    public class SetSavedBoolean : Task {

        [TooltipAttribute("The System variable that should be set by this task.")]
        [SavedVariableName]
        public string variable;
        [TooltipAttribute("The value the specified variable should be set to.")]
        public bool setTo = false;


        public SetSavedBoolean setTrue {
            get {
                setTo = true;
                return this;
            }
        }
        public SetSavedBoolean setFalse {
            get {
                setTo = false;
                return this;
            }
        }




        public override string description {
            get {
                return "Set '" + variable + "' " + (setTo ? "true" : "false") + ".";
            }
        }

        public override void DoAction ()
        {
						SavedVariable.ByName [variable].Boolean = setTo;
        }
    }
}
