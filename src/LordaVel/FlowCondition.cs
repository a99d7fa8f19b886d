/*
 * Supplies a condition whose check asks Content.Instance to evaluate the flow condition stored
 * under Key and, when Invert is set, returns the opposite answer.
 */
using UnityEngine;
using LordaVel.Scripting.ConditionalCommands;

namespace LordaVel
{
    public class FlowCondition : MonoBehaviour, ICondition
    {
        public string Code;

        public int Key;

        public bool Invert;

        public bool check
        {
            get
            {
                bool check = Content.Instance.CheckFlowCondition(Key);

                if (Invert) { return !check; }
                else { return check; }
            }
        }

        string ICondition.name
        {
            get
            {
                return name;
            }
        }
    }
}
