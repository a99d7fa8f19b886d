/*
 * Keeps a stack of cloth choices, each layer a list of group-to-cloth pairs, so a set of choices
 * can be pushed, changed and later popped back to the one before. ClothStack sends Set, Get and
 * HasSlot to its top layer. Stack pushes a deep copy of that layer, and UnStack pops it but never
 * removes the bottom layer. All three types are Unity-serializable, so a stack can be saved with
 * scene or asset data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LordaVel
{
    [Serializable]
    public class ClothStackEntryElement
    {
        [SerializeField] public string clothGroup;
        [SerializeField] public string cloth;

        public ClothStackEntryElement(string slot, string cloth)
        {
            this.clothGroup = slot;
            this.cloth = cloth;
        }

        public ClothStackEntryElement()
        {
            clothGroup = String.Empty;
            cloth = String.Empty;
        }

        public ClothStackEntryElement Copy()
        {
            return new ClothStackEntryElement(clothGroup,cloth);
        }
    }
    [Serializable]
    public class ClothStackEntry
    {
        [SerializeField] public List<ClothStackEntryElement> settings = new List<ClothStackEntryElement>();

        /// <summary>
        /// Changes the cloth of the first element whose group matches, or appends a new element;
        /// while only Set adds elements, each group appears at most once.
        /// </summary>
        public void Set(string slot, string cloth)
        {
            var found = settings.Find(delegate (ClothStackEntryElement e) { return e.clothGroup == slot; });
            if (found == null)
            {
                settings.Add(new ClothStackEntryElement(slot, cloth));
            }
            else
            {
                found.cloth = cloth;
            }
        }

        public bool HasSlot(string slot)
        {
            return settings.Exists(delegate (ClothStackEntryElement e) { return e.clothGroup == slot; });
        }

        /// <summary>
        /// Returns null, not an empty string, when no element has that group.
        /// </summary>
        public string Get(string slot)
        {
            var res = settings.Find(delegate (ClothStackEntryElement e) { return e.clothGroup == slot; });
            if (res != null)
                return res.cloth;
            return null;
        }

        /// <summary>
        /// Copies each element, so edits made to a pushed layer leave the layer beneath it
        /// unchanged.
        /// </summary>
        public ClothStackEntry Clone()
        {
            var newEntry = new ClothStackEntry();
            foreach (var setting in settings)
            {
                newEntry.settings.Add(setting.Copy());
            }
            return newEntry;
        }
        
    }
    [Serializable]
    public class ClothStack
    {
        [SerializeField] public List<ClothStackEntry> stack = new List<ClothStackEntry>();

        /// <summary>
        /// Reading top on an empty stack first adds an empty layer, so it never returns null and a
        /// new stack gets its bottom layer on first use.
        /// </summary>
        public ClothStackEntry top
        {
            get
            {
                if (stack.Count == 0)
                {
                    stack.Add(new ClothStackEntry());
                }
                return stack[stack.Count - 1];
            }
        }

        static System.Predicate<ClothStackEntryElement> isEmptyCloth = delegate (ClothStackEntryElement e)
        {
            return e.cloth == "Empty";
        };
        public void Set(string slot, string cloth)
        {
            top.Set(slot, cloth);
            // After the set, every element whose cloth is "Empty" is dropped from the top layer,
            // so setting a group to "Empty" clears it: Set("Hat", "Empty") adds or updates Hat,
            // then RemoveAll deletes it, and HasSlot("Hat") returns false.
            top.settings.RemoveAll(isEmptyCloth);
        }

        public bool HasSlot(string slot)
        {
            return top.HasSlot(slot);
        }

        public string Get(string slot)
        {
            return top.Get(slot);
        }

        /// <summary>
        /// On an empty stack this adds one empty layer rather than a base layer plus a copy.
        /// </summary>
        public void Stack()
        {
            if (stack.Count == 0)
            {
                stack.Add(new ClothStackEntry());
            }
            else
            {
                stack.Add(top.Clone());
            }
        }

        public void UnStack()
        {
            // With zero or one layer nothing happens, so the bottom layer survives any number of
            // UnStack calls.
            if (stack.Count <= 1) return;
            stack.RemoveAt(stack.Count - 1);
        }
    }


}
