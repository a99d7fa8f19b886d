/*
 * Sets key/value strings on one quest looked up by name through Quest.ByName. The pairs are added
 * by setString or in the inspector and are applied in list order when DoAction runs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel.Scripting
{
    [System.Serializable]
    public class ModifyQuest : Task
    {
        [System.Serializable]
        public class StringToSet
        {
            public string key;
            public string value;

            public StringToSet(string key, string value)
            {
                this.key = key;
                this.value = value;
            }
        }

        public string targetQuest;

        public List<StringToSet> stringsToSet = new List<StringToSet>();

        public ModifyQuest()
        {
        }

        public override string description {
            get {
                return "Change Quest '" + targetQuest + "'";
            }
        }

        /// <summary>
        /// Chainable: appends a pair and returns the same task, so several calls queue several
        /// SetString calls.
        /// </summary>
        public ModifyQuest setString(string key, string value)
        {
            stringsToSet.Add(new StringToSet(key, value));
            return this;
        }

        public override void DoAction ()
        {
            Quest q = Quest.ByName [targetQuest];
            foreach (var set in stringsToSet) {
                q.SetString(set.key, set.value);
            }
        }
    }
}
